/*
 * Shows the end-of-level results. While the level runs it counts elapsed seconds, and after
 * GameCtrl reports a win a second timer runs three phases in turn. In the first second it
 * refreshes achievements and counts kills and time up from zero. In the second it shows the scores
 * and moves the level's copper and EXP into the player's totals. After that it grants the rewards,
 * saves, opens the loot panel with staggered box tweens, and disables itself.
 */
using UnityEngine;
public class ScoreCtrl : MonoBehaviour
{

    public UILabel labKills;
    public UILabel labTime;
    public UILabel labTotalScore;
    public UILabel labHighestScore;
    public UILabel labLevelCopper;
    public UILabel labLevelExp;
    public UILabel labCopper;
    public UILabel labEXP;

    public GameObject[] activeObjs;

    //box
    public UIButtonTween tweenLootPanel;
    public GameObject boxParent;
    public UIButtonTween tweenBox01;
    public UIButtonTween tweenBox02;
    public UIButtonTween tweenBox03;
    public UIButtonTween tweenBox04;
    public GameObject grpLabKey;
    public GameObject boxsParent;

    protected float gameTime;
    protected float timeParam;
    protected GameCtrl gameCtrl;
    protected GUICtrl guiCtrl;



    void Start()
    {
        gameCtrl = GameCtrl.self;
        guiCtrl = GUICtrl.self;
    }
    void Update()
    {
        if (!gameCtrl.isWin)
        {
            gameTime += Time.deltaTime;
        }
        else
        {
            timeParam += Time.deltaTime;
            if (timeParam <= 1)
            {
                CountUpResults();
            }
            else if (timeParam <= 2)
            {
                TransferRewards();
            }
            else if (timeParam > 2)
            {
                GrantAndSave();
            }
        }
    }

    /// <summary>
    /// The time score falls 10 points per second from 5000 and goes negative past 500 s, and
    /// HPScore adds 5000 at an HPPercent of 1. Example: 120 s with HPPercent 0.6 gives 3800 + 3000
    /// = 6800.
    /// </summary>
    protected int timeScore
    {
        get
        {
            return (int)((500 - gameTime) * 10);
        }
    }

    protected int HPScore
    {
        get
        {
            return (int)(GameCtrl.self.character.stat.HPPercent * 5000);
        }
    }
    protected int totalScore
    {
        get
        {
            return timeScore + HPScore;
        }
    }
    /// <summary>
    /// Each phase does its setup on its first frame only and updates its labels on every frame of
    /// its second.
    /// </summary>
    bool isCountUpStarted;
    bool isTransferStarted;
    /// <summary>
    /// Kill and tower achievements are refreshed before the time fields are written. The elapsed
    /// seconds then go into both time fields, so the long and quick battle checks compare the same
    /// number. Mathf.Lerp clamps its t, so with timeParam 0.5 and 40 kills the label shows 20.
    /// </summary>
    void CountUpResults()
    {
        if (!isCountUpStarted)
        {
            AchievementCtrl.RefreshAch((int)AchEnum.Kills100);
            AchievementCtrl.RefreshAch((int)AchEnum.Kills1000);
            AchievementCtrl.RefreshAch((int)AchEnum.Kills5000);
            AchievementCtrl.RefreshAch((int)AchEnum.Towers50);
            AchievementCtrl.RefreshAch((int)AchEnum.Towers500);

            SetActiveEvent(false);

            KMTools.SetActive(grpLabKey, false);
            KMTools.SetActive(boxsParent, false);
            //显示本关数素
            labLevelCopper.text = guiCtrl.labCopper.text;
            labLevelExp.text = guiCtrl.labEXP.text;
            //显示以前的
            labCopper.text = GM.copperCount.ToString();
            labEXP.text = GM.pointCount.ToString();
            isCountUpStarted = true;
            AchievementCtrl.curAch.greaterThanTime = (int)gameTime;
            AchievementCtrl.curAch.lessThanTime = (int)gameTime;
            AchievementCtrl.RefreshAch((int)AchEnum.LongBattle);
            AchievementCtrl.RefreshAch((int)AchEnum.QuickBattle);
            AchievementCtrl.RefreshAch((int)AchEnum.WinWithoutTower);
            AchievementCtrl.RefreshAch((int)AchEnum.WinWithoutAttack);
        }

        labKills.text = (int)Mathf.Lerp(0, guiCtrl.kills, timeParam) + "";
        labTime.text = (int)Mathf.Lerp(0, gameTime, timeParam) + "s";
    }

    void TransferRewards()
    {
        if (!isTransferStarted)
        {
            labTime.text = (int)gameTime + "s";
            labKills.text = guiCtrl.kills.ToString();
            labTotalScore.text = totalScore.ToString();
            labHighestScore.text = GM.LoadLevelScore().ToString();
            isTransferStarted = true;
        }
        // timeParam is between 1 and 2 here, so lerpT runs from 0 to 1: the level amounts fall to
        // zero while the totals rise by the same amounts. For example, with 200 level copper and
        // 1000 held, lerpT 0.25 shows 150 and 1050.
        float lerpT = timeParam - 1;
        labLevelExp.text = (int)Mathf.Lerp(guiCtrl.EXPCount, 0, lerpT) + "";
        labLevelCopper.text = (int)Mathf.Lerp(guiCtrl.copperCount, 0, lerpT) + "";
        labCopper.text = (int)Mathf.Lerp(GM.copperCount, guiCtrl.copperCount + GM.copperCount, lerpT) + "";
        labEXP.text = (int)Mathf.Lerp(GM.pointCount, guiCtrl.EXPCount + GM.pointCount, lerpT) + "";
    }

    /// <summary>
    /// Keeps the higher of the saved and new score before saving. Disabling the component at the
    /// end stops Update, so this body runs a single time.
    /// </summary>
    void GrantAndSave()
    {
        //显示本关素
        GM.ObtainEXP(guiCtrl.EXPCount);
        GM.IncomeCash(guiCtrl.copperCount, 0);
        labLevelCopper.text = 0 + "";
        labLevelExp.text = 0 + "";
        labCopper.text = GM.copperCount.ToString();
        labEXP.text = GM.pointCount.ToString();
        tweenLootPanel.Play(true);
        Invoke("DisPlayBox", 0.2f);
        //保存游戏
        int iScore = GM.LoadLevelScore();
        if (iScore < totalScore)
        {
            GM.SaveLevelScore(totalScore);
        }
        GM.SavePlayerData();
        // From the small level freeADSmallLevelSince on, a won level shows an ad.
        int smallLevel = Application.loadedLevelName[Application.loadedLevelName.Length - 1] - '0';
        if (smallLevel >= KMGlobalVar.freeADSmallLevelSince)
        {
            KMADController.Instance.ShowAD();
        }
        this.enabled = false;
    }

    /// <summary>
    /// The box tweens start at 0, 0.2, 0.35 and 0.5 s, in the order 03, 01, 04, 02.
    /// </summary>
    void DisPlayBox()
    {
        boxParent.SetActive(true);
        Box03();
        Invoke("Box01", 0.2f);
        Invoke("Box04", 0.35f);
        Invoke("Box02", 0.5f);

        KMTools.SetActive(grpLabKey, true);
        SetActiveEvent(true);
    }

    void Box01()
    {
        tweenBox01.Play(true);
    }
    void Box02()
    {
        tweenBox02.Play(true);
    }
    void Box03()
    {
        tweenBox03.Play(true);
    }
    void Box04()
    {
        tweenBox04.Play(true);
    }

    void SetActiveEvent(bool active)
    {
        for (int i = 0; i < activeObjs.Length; i++)
        {
            KMTools.SetActive(activeObjs[i], active);
        }
    }
}
