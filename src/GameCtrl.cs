using UnityEngine;

/// <summary>
/// 战斗场景控制: the battle scene's controller. Holds the level's stat and the hero, and prepares
/// what the battle scripts read (layer masks, achievement counters) before they start.
/// </summary>
public class GameCtrl : MonoBehaviour
{
    public static GameCtrl self;
    public StatLevel level = new StatLevel();
    public CharPlayer character;
    public Arrow arrowPre;
    public bool isBattle;   // hero and monsters may act
    public bool isWin;      // the level is won; ScoreCtrl takes over
    public bool isDragIcon; // a tower icon is being dragged, so taps do not move the hero

    // The level's trap strength, read by every SpikeTrap of the scene.
    public int trapATK { get { return level.trapATK; } }

    void Awake()
    {
        self = this;
        LayerMaskCtrl.Init();
        // A level started directly (not from the menu) has no achievements loaded yet.
        MenuCtrl.LoadAchievementsOnce();
        AchievementCtrl.InitByGameStart();
    }
}
