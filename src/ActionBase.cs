using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 关卡行为: runs the level's schedule (GameLevels.InitLevel_X_Y, named by GameCtrl.self.level.level)
/// one step after another; a step that waits holds the next until its wait is over. Queued
/// enemies spawn one a frame while fewer than the cap are alive.
/// </summary>
public class ActionBase : MonoBehaviour
{
    public static ActionBase Instance;

    protected List<System.Action> actions;
    protected int index;
    protected float waitEndTime;   // WaitForTime holds until then
    protected bool isWaitKillAll;  // WaitForKillAll holds until queue and field are empty
    protected int maxEnemies = 5;
    protected List<EnemyStrKey> enemyQueue = new List<EnemyStrKey>();
    protected _Level_Base level;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        actions = (List<System.Action>)typeof(GameLevels).GetMethod(GameCtrl.self.level.level).Invoke(null, null);
    }

    void Update()
    {
        if (enemyQueue.Count > 0 && AliveCount() < maxEnemies)
        {
            EnemyStrKey key = enemyQueue[0];
            enemyQueue.RemoveAt(0);
            Enemy pre = EnemyCtrl.self.FindEnemyPreByStat(key.ToString());
            EnemyCtrl.self.CreateEnemy(pre.stat.Copy(), level.OrderPos());
        }
        while (index < actions.Count && !IsWaiting())
        {
            actions[index++]();
        }
    }

    protected bool IsWaiting()
    {
        if (Time.time < waitEndTime)
            return true;
        if (isWaitKillAll)
            isWaitKillAll = enemyQueue.Count > 0 || AliveCount() > 0;
        return isWaitKillAll;
    }

    protected int AliveCount()
    {
        return EnemyCtrl.self.enemys.FindAll(e => e != null && e.state != CharState.Death).Count;
    }

    //特殊动作，（调整主角初始位置）: the hero stands at the start point and faces as it does.
    public void InitCharStartPoint(_Level_Base level)
    {
        this.level = level;
        GameCtrl.self.character.transform.position = level.charStartPos.position;
        GameCtrl.self.character.transform.rotation = level.charStartPos.rotation;
    }

    //特殊动作，（修改敌人总数）
    public void ChangeMaxEnemiesCount(int max)
    {
        maxEnemies = max;
    }

    //特殊动作，（展示经验条，开启计时）
    public void DisplayTutorialPanel()
    {
        KMTools.SetActive(GUICtrl.self.tutorialPanel, true);
    }

    //特殊动作，（开始战斗，怪物可以行动）
    public void StartBattle()
    {
        GameCtrl.self.isBattle = true;
    }

    //特殊动作，（添加单位到顺序验证）
    public void AddenemiesToOrderPos(EnemyStrKey key, int count)
    {
        for (int i = 0; i < count; i++)
            AddenemyToOrderPos(key);
    }

    public void AddenemyToOrderPos(EnemyStrKey key)
    {
        enemyQueue.Add(key);
        GUICtrl.self.enemyAmount++;
    }

    //特殊动作，（添加BOSS到随机出口）
    public void AddBossToRandomPos(EnemyStrKey key)
    {
        Boss pre = EnemyCtrl.self.allBossPre.Find(b => b.strKey == key.ToString());
        EnemyCtrl.self.CreateBoss(pre.stat.Copy(), level.RandomPos());
        GUICtrl.self.enemyAmount++;
    }

    //特殊等待，（等待 XX 秒）
    public void WaitForTime(float seconds)
    {
        waitEndTime = Time.time + seconds;
    }

    //特殊等待，（等待，直到怪物全灭）
    public void WaitForKillAll()
    {
        isWaitKillAll = true;
    }

    //特殊动作，（解锁塔）
    public void UnlockTower(StrKeyForTower key)
    {
        GM.UnlockTower(key);
    }

    //特殊动作，（关卡胜利）: counts the level's achievements; ScoreCtrl scores and pays out.
    public void WinEvent()
    {
        GameCtrl.self.isBattle = false;
        GameCtrl.self.isWin = true;
        KMTools.SetActive(GUICtrl.self.scorePanel, true);
        AchievementCtrl.curAch.levels++;
        if (GM.difficulty == Difficulty.Hard)
            AchievementCtrl.curAch.hardLevels++;
        AchievementCtrl.RefreshAch((int)AchEnum.FirstWin);
        AchievementCtrl.RefreshAch((int)AchEnum.WinStreak3);
        AchievementCtrl.RefreshAch((int)AchEnum.WinStreak10);
        AchievementCtrl.RefreshAch((int)AchEnum.FirstHardWin);
        AchievementCtrl.RefreshAch((int)AchEnum.HardWins10);
    }

    //特殊动作，（游戏结束）
    public void GameEndEvent()
    {
        KMTools.SetActive(GUICtrl.self.gameEndPanel, true);
    }
}
