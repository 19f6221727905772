/*
 * Drives the hero through input and time in Level_1_1: taps that walk, attack or collect, the MP
 * refill timer, and death followed by the death panel's revive. Commands.Tap and Commands.Click
 * stand in for player input, and EngineHost.Step or Run moves the simulation on.
 * StartLevelUntilEnemy is what the fight tests use to wait for a live target. Results are read
 * from the hero's stat and state and from GUICtrl.self's counters.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The hero: taps to attack, walk and collect, MP regeneration, death and revive.
public class HeroTests
{
    static CharPlayer Hero => GameCtrl.self.character;

    /// <summary>Level_1_1 running until its first enemy is alive.</summary>
    static Enemy StartLevelUntilEnemy()
    {
        World.Load("Level_1_1");
        // The e => e test goes through Unity's bool conversion, so destroyed entries still in the
        // list are skipped.
        for (int i = 0; i < 3000 && !EnemyCtrl.self.enemys.Any(e => e); i++)
            EngineHost.Step();
        return EnemyCtrl.self.enemys.First(e => e);
    }

    [Fact]
    public void TapOnEnemyWalksToItAndHitsItUntilItDies()
    {
        Enemy enemy = StartLevelUntilEnemy();
        Vector3 start = Hero.transform.position;
        Commands.Tap(enemy.transform.position);
        EngineHost.Run(0.5f);
        Assert.Equal(CharState.Move, Hero.state);
        Assert.True(Vector3.Distance(Hero.transform.position, start) > 1);
        // The loop ends once the enemy is destroyed (it turns false) or has reached the Death
        // state, whichever the game does first.
        for (int i = 0; i < 1500 && enemy && enemy.state != CharState.Death; i++)
            EngineHost.Step();
        Assert.True(!enemy || enemy.state == CharState.Death);
        Assert.True(GUICtrl.self.kills >= 1);
    }

    [Fact]
    public void TapOnCopperCollectsItIntoTheLevelsCount()
    {
        World.Load("Level_1_1");
        EngineHost.Run(1);
        GameObject spot = new GameObject("spot");
        spot.transform.position = Hero.transform.position + new Vector3(6, 0, 6);
        Copper copper = LootCtrl.self.AddCopper(spot.transform, 7);
        int before = GUICtrl.self.copperCount;
        Commands.Tap(copper.transform.position);
        // No frame is stepped, so the tap itself collects the coin: the count rises by its 7 and
        // the coin object is already destroyed.
        Assert.Equal(before + 7, GUICtrl.self.copperCount);
        Assert.False(copper);
    }

    [Fact]
    public void MPRefillsOnItsTimerUpToMaxMP()
    {
        World.Load("Level_1_1");
        EngineHost.Step();
        StatChar stat = Hero.stat;
        stat.MP = 0;
        // The refill follows a 5-second timer: nothing has come back at 4.9 s, and one MPRecover
        // arrives once 5.1 s have passed.
        EngineHost.Run(4.9f);
        Assert.Equal(0, stat.MP);
        EngineHost.Run(0.2f);
        Assert.Equal(stat.MPRecover, stat.MP);
        // One point below maxMP plus a full cycle shows the refill is capped at maxMP rather than
        // adding the whole MPRecover.
        stat.MP = stat.maxMP - 1;
        EngineHost.Run(stat.MPCycleTime);
        Assert.Equal(stat.maxMP, stat.MP);
        EngineHost.Run(stat.MPCycleTime);
        Assert.Equal(stat.maxMP, stat.MP);
    }

    [Fact]
    public void LeftAloneTheHeroStrikesTheFirstEnemyAndAtOneHPFallsAndTheDeathPanelsReviveRestoresIt()
    {
        Enemy enemy = StartLevelUntilEnemy();
        for (int i = 0; i < 1500 && enemy.baseStat.HP == enemy.baseStat.maxHP; i++)
            EngineHost.Step();
        Assert.True(enemy.baseStat.HP < enemy.baseStat.maxHP);
        Hero.stat.HP = 1;
        for (int i = 0; i < 5000 && Hero.state != CharState.Death; i++)
            EngineHost.Step();
        // Death puts the game into slow motion at timeScale 0.2, and 1.1 more seconds bring it
        // back to 1 before the revive.
        Assert.Equal(0.2f, Time.timeScale);
        EngineHost.Run(1.1f);
        Assert.Equal(1f, Time.timeScale);
        Commands.Click(Commands.Find("BtnRevive"));
        Assert.Equal(Hero.stat.maxHP, Hero.stat.HP);
        Assert.Equal(CharState.Idle, Hero.state);
    }
}
