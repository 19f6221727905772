/*
 * Plays battle levels one EngineHost step at a time and checks ActionBase's wave schedule, enemy
 * strengthening, the win's rewards and trap damage against observed state. Alive keeps only live
 * enemies from EnemyCtrl's list. Kill deals one trap hit large enough to finish any enemy.
 * StepUntil advances frames until its condition holds. Each test sets GM.difficulty, loads a
 * level, steps until enemies appear, then asserts on enemies, GUICtrl counters and GM's saved
 * values. Difficulty is set back to Easy afterwards because GM.difficulty is shared between tests.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// A battle level: ActionBase runs the level's schedule from GameLevels to the
// win, and ScoreCtrl pays the level's copper and EXP into GM.
public class BattleTests
{
    /// <summary>
    /// The e &amp;&amp; check uses Unity's object truth test to drop destroyed enemies still in the
    /// list.
    /// </summary>
    static List<Enemy> Alive => EnemyCtrl.self.enemys.Where(e => e && e.state != CharState.Death).ToList();

    /// <summary>
    /// The hit is one more than HP plus DEF, so it still kills if the damage is reduced by DEF.
    /// </summary>
    static void Kill(Enemy e) => e.UnderAttackByTrap(e.baseStat.HP + e.baseStat.DEF + 1);

    static void StepUntil(System.Func<bool> done)
    {
        // The 5000-step cap ends a loop whose condition never comes true; the caller's assert then
        // fails.
        for (int i = 0; i < 5000 && !done(); i++)
            EngineHost.Step();
    }

    [Fact]
    public void Level_1_1_SpawnsItsWavesAtThePointsInTurnAndIsWonWhenAllAreKilled()
    {
        GM.difficulty = Difficulty.Easy;
        World.Load("Level_1_1");
        List<Vector3> points = _Level_1_1.go.enemyCreatePos.Select(p => p.position).ToList();
        List<Enemy> seen = new List<Enemy>();
        StepUntil(() =>
        {
            foreach (Enemy e in Alive.Where(e => !seen.Contains(e)))
            {
                // The n-th enemy must appear within 0.5 units of spawn point n mod the point
                // count. For example, with 3 points the 4th enemy (seen.Count 3) is at point 0.
                Assert.True(Vector3.Distance(points[seen.Count % points.Count], e.transform.position) < 0.5f);
                seen.Add(e);
                Kill(e);
            }
            return GameCtrl.self.isWin;
        });
        Assert.True(GameCtrl.self.isWin);
        // 15 enemies in all, and only orc warriors and skulls among them.
        Assert.Equal(15, seen.Count);
        Assert.Equal(15, GUICtrl.self.enemyAmount);
        Assert.Equal(new[] { "E_OrcWarrior", "E_Skull" }, seen.Select(e => e.strKey).Distinct().OrderBy(k => k));
        Assert.True(GUICtrl.self.tutorialPanel.activeSelf);
        Assert.True(GM.IsTowerUnlocked(StrKeyForTower.T0102_BolaAxe));
        Assert.True(GUICtrl.self.scorePanel.activeSelf);
    }

    [Fact]
    public void WaitForKillAllHoldsTheNextWaveWhileOneEnemyLives()
    {
        GM.difficulty = Difficulty.Easy;
        World.Load("Level_1_1");
        // Two alive means the first wave is out. The survivor gets a huge HP so it outlives the
        // five seconds below.
        StepUntil(() => Alive.Count == 2);
        Enemy survivor = Alive[0];
        survivor.baseStat.HP = 1000000;
        Kill(Alive[1]);
        EngineHost.Run(5);
        Assert.Equal(new[] { survivor }, Alive);
        // enemyAmount stays at 2 while the survivor lives. After it dies, 0.2 s is enough for the
        // next two to spawn, giving 4.
        Assert.Equal(2, GUICtrl.self.enemyAmount);
        Kill(survivor);
        EngineHost.Run(0.2f);
        Assert.Equal(4, GUICtrl.self.enemyAmount);
        Assert.NotEmpty(Alive);
    }

    [Fact]
    public void TheWinPaysTheLevelsCopperAndEXPIntoGMAndSavesThem()
    {
        GM.difficulty = Difficulty.Hard;
        World.Load("Level_1_2");
        EngineHost.Run(1);
        int levels = AchievementCtrl.curAch.levels, hardLevels = AchievementCtrl.curAch.hardLevels;
        GUICtrl.self.copperCount = 40;
        GUICtrl.self.EXPCount = 25;
        ActionBase.Instance.WinEvent();
        EngineHost.Run(1.5f);
        // At 1.5 s the rewards are still counting up. By 3 s they are paid: 40 copper to
        // copperCount and 25 EXP to pointCount.
        Assert.Equal(0, GM.copperCount); // counting up, not paid yet
        EngineHost.Run(1.5f);
        Assert.Equal(40, GM.copperCount);
        Assert.Equal(25, GM.pointCount);
        Assert.Equal("40", Commands.Find("LabPurseCopper").GetComponent<UILabel>().text);
        Assert.True(GM.LoadLevelScore() > 0);
        Assert.Equal(levels + 1, AchievementCtrl.curAch.levels);
        Assert.Equal(hardLevels + 1, AchievementCtrl.curAch.hardLevels);

        // Saved: a fresh load of the save holds the purse; the score panel's button leads to the menu.
        typeof(GM).GetField("isLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
        Assert.Equal(40, GM.copperCount);
        Commands.Click(Commands.Find("BtnMenu"));
        EngineHost.Run(1);
        Assert.Equal("Menu", Application.loadedLevelName);
        GM.difficulty = Difficulty.Easy;
    }

    static Enemy[] FirstWave(Difficulty difficulty, string level = "Level_1_1")
    {
        GM.difficulty = difficulty;
        World.Load(level);
        // Steps until at least two enemies are counted and every counted enemy exists in
        // EnemyCtrl's list.
        StepUntil(() => GUICtrl.self.enemyAmount >= 2 && EnemyCtrl.self.enemys.Count(e => e) >= GUICtrl.self.enemyAmount);
        GM.difficulty = Difficulty.Easy;
        return EnemyCtrl.self.enemys.Where(e => e).ToArray();
    }

    [Fact]
    public void TheLevelAndHardStrengthenEachSpawnedEnemyFromAnUnchangedPrefab()
    {
        int easy = FirstWave(Difficulty.Easy)[0].stat.maxHP;
        Enemy[] hard = FirstWave(Difficulty.Hard);
        // Both queued enemies get the same boost (clones, counted too, are strengthened twice).
        Assert.Equal(2, hard.Count(e => e.stat.maxHP == easy + easy / 5));
        Assert.Equal(hard.Length, GUICtrl.self.enemyAmount);

        // The level's ATK, DEF and HP raise each skull by the prefab's percentages.
        Enemy[] skulls = FirstWave(Difficulty.Easy, "Level_6_4");
        StatEnemy pre = EnemyCtrl.self.FindEnemyPreByStat("E_Skull").stat;
        StatLevel lv = GameCtrl.self.level;
        // Each stat rises by the level's value times the prefab's percentage over 100, in integer
        // math. For example, pre.HP 50, lv.HP 40 and pctHP 50 give 50 + 20 = 70.
        int[] raised = { pre.ATK + lv.ATK * pre.pctATK / 100, pre.DEF + lv.DEF * pre.pctDEF / 100,
            pre.HP + lv.HP * pre.pctHP / 100 };
        Assert.All(skulls, e => Assert.Equal(raised, new[] { e.stat.ATK, e.stat.DEF, e.stat.maxHP }));
        Assert.True(raised[2] > pre.HP);
    }

    [Fact]
    public void SpikeTrapStrikesTheHeroWithTheLevelsTrapATKRaisedByItsQuality()
    {
        World.Load("Level_3_2"); // a High trap
        EngineHost.Step();
        GameCtrl.self.isBattle = false; // hero and enemies stand still
        CharPlayer hero = GameCtrl.self.character;
        SpikeTrap trap = Object.FindObjectOfType<SpikeTrap>();
        hero.transform.position = trap.transform.position;
        EngineHost.Run(4);
        // High quality adds 10% of trapATK with integer division; for example, 25 gives 25 + 2 =
        // 27. The hero loses that value minus DEF, exactly once within the four seconds.
        int atk = GameCtrl.self.trapATK + GameCtrl.self.trapATK * 10 / 100;
        Assert.True(GameCtrl.self.trapATK > 0);
        Assert.Equal(hero.stat.maxHP - (atk - hero.stat.DEF), hero.stat.HP);
    }
}
