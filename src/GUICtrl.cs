using UnityEngine;

/// <summary>
/// 战斗界面: the battle HUD. Counts what this level earns (kills, copper, EXP) and shows it, and
/// holds the level's panels: tutorial/EXP, death with its revive button, score, game end.
/// </summary>
public class GUICtrl : MonoBehaviour
{
    public static GUICtrl self;
    public int kills;
    public int enemyAmount; // enemies of this level, clones included
    public int copperCount; // copper collected in this level
    public int EXPCount;    // EXP earned in this level
    public UILabel labCopper;
    public UILabel labEXP;
    public UILabel labKills;

    public GameObject tutorialPanel;
    public GameObject deathPanel;
    public GameObject scorePanel;
    public GameObject gameEndPanel;
    public LoadScene loadScene;

    void Awake()
    {
        self = this;
    }

    void Update()
    {
        labCopper.text = copperCount.ToString();
        labEXP.text = EXPCount.ToString();
        labKills.text = kills + "/" + enemyAmount;
    }

    public void CharDeathEvent()
    {
        KMTools.SetActive(deathPanel, true);
    }

    // The death panel's button (BtnRevive).
    public void BtnRevive()
    {
        KMTools.SetActive(deathPanel, false);
        GameCtrl.self.character.Revive();
    }

    // The score panel's button (BtnMenu): back to the menu.
    public void BtnMenu()
    {
        GM.currentSceneName = "Menu";
        loadScene.Init(0.5f);
    }
}
