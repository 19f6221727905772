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
    /// Achievements are selected and loaded once a run (as GameCtrl does), before any refresh, then
    /// listed.
    /// </summary>
    void Start()
    {
        if (AchievementCtrl.curAch == null)
        {
            AchievementCtrl.LoadLocalAch();
            AchievementCtrl.SelectPlayer(GM.getStatChar.strKey);
            AchievementCtrl.Init();
        }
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
