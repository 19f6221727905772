using UnityEngine;

public class MenuCtrl : MonoBehaviour
{
    public static MenuCtrl self;
    public bool isInit;
    public BigLevel[] AllBigLevels;
    public GameObject iapPanelMain;
    public GameObject iapPanelDialog;
    public GameObject[] iapDialogContents;

    void Awake()
    {
        self = this;
    }

    /// <summary>
    /// Loads the achievements and resets the session's counters, once a run: whichever of the menu
    /// and a level starts first.
    /// </summary>
    public static void LoadAchievementsOnce()
    {
        if (AchievementCtrl.curAch == null)
        {
            AchievementCtrl.LoadLocalAch();
            AchievementCtrl.SelectPlayer(GM.getStatChar.strKey);
            AchievementCtrl.Init();
        }
    }

    /// <summary>
    /// Achievements are loaded before any refresh, then listed.
    /// </summary>
    void Start()
    {
        LoadAchievementsOnce();
        AchievementCtrl.RefreshAllAch();
        LocalAchieveCtrl.self.Init();
        EquipCtrl.self.Init();
        IAPController.instance.Init();
        foreach (BigLevel b in AllBigLevels)
        {
            b.Init();
        }
        isInit = true;
    }
}
