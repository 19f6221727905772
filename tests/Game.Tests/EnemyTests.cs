/*
 * Runs the enemy and boss rules through whole levels stepped by EngineHost, asserting on the
 * shared singletons (EnemyCtrl.self, GameCtrl.self, GUICtrl.self, LootCtrl.self,
 * AchievementCtrl.curAch) rather than on return values. Each test sets GM.difficulty before
 * World.Load, so the level is built at that difficulty. Enemies come from the level's own
 * spawning, reached through FirstEnemy, or from EnemyCtrl.self.CreateEnemy with a copied stat.
 * Time passes either one frame at a time in capped loops that stop on the awaited event, or in
 * fixed spans through EngineHost.Run.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Enemies and bosses: they find the hero, walk to it and strike; a
// killed enemy pays out and drops its copper; a boss pattern poisons.
public class EnemyTests
{
    /// <summary>
    /// Steps at most 100 frames until the level has spawned an enemy; if none appears, the indexing
    /// below throws and the calling test fails there.
    /// </summary>
    static Enemy FirstEnemy()
    {
        for (int i = 0; i < 100 && EnemyCtrl.self.enemys.Count == 0; i++)
            EngineHost.Step();
        return EnemyCtrl.self.enemys[0];
    }

    [Fact]
    public void AnEnemyWalksToTheHeroAndHitsItForATKLessDEF()
    {
        GM.difficulty = Difficulty.Easy;
        World.Load("Level_1_1");
        CharPlayer hero = GameCtrl.self.character;
        Enemy e = FirstEnemy();
        // This distance must be over 40, so the later nearness proves the enemy walked to the
        // hero.
        float start = Vector3.Distance(e.transform.position, hero.transform.position);
        int hp = hero.stat.HP;
        // Stops on the first change to the hero's HP, so the difference asserted below is exactly
        // one strike; 3000 frames is only an upper bound.
        for (int i = 0; i < 3000 && hero.stat.HP == hp; i++)
            EngineHost.Step();
        Assert.True(start > 40);
        Assert.True(Vector3.Distance(e.transform.position, hero.transform.position) < e.stat.ATKRange + 0.5f);
        // One strike costs ATK minus DEF, never less than 1: with ATK 5 and DEF 8 the hero still
        // loses 1 HP.
        Assert.Equal(Math.Max(1, e.stat.ATK - hero.stat.DEF), hp - hero.stat.HP);
        // Exactly one entry on the hero's HUD text shows that the single strike put up a single
        // hit number.
        Assert.Contains(HUDRoot.go.GetComponentsInChildren<HUDText>(), t => t.name == "hud_Hero" && t.list.Count == 1);
    }

    [Fact]
    public void AKilledEnemyLeavesTheListCountsOnceAndDropsItsCopper()
    {
        GM.difficulty = Difficulty.Easy;
        World.Load("Level_1_1");
        Enemy e = FirstEnemy();
        // The later NotEmpty on the dropped coppers depends on pctCopper being 100.
        e.stat.pctCopper = 100;
        int achKills = AchievementCtrl.curAch.kills;
        // HP + DEF + 1 still exceeds HP after DEF is taken off, as in the ATK-less-DEF rule, so
        // this one hit kills.
        e.UnderAttackByTrap(e.stat.HP + e.stat.DEF + 1);
        e.UnderAttackByTrap(100); // a hit on the dead body counts nothing more
        Assert.DoesNotContain(e, EnemyCtrl.self.enemys);
        Assert.Equal(1, GUICtrl.self.kills);
        Assert.Equal(e.stat.EXP, GUICtrl.self.EXPCount);
        Assert.Equal(achKills + 1, AchievementCtrl.curAch.kills);
        Copper[] coppers = LootCtrl.self.GetComponentsInChildren<Copper>();
        Assert.NotEmpty(coppers);
        foreach (Copper c in coppers)
            c.CollectEvent(GameCtrl.self.character.gameObject);
        // Collecting every dropped coin must add up to exactly the enemy's copper stat.
        Assert.Equal(e.stat.copper, GUICtrl.self.copperCount);
        EngineHost.Run(2);
        // Unity's overloaded == reports a destroyed object as null, so this shows the body is
        // removed within two seconds of death.
        Assert.True(e == null);
    }

    [Fact]
    public void AConfusedEnemyStrikesAnotherEnemyNeverItself()
    {
        GM.difficulty = Difficulty.Easy;
        World.Load("Level_1_1");
        Enemy e = FirstEnemy();
        // A second enemy with the same stats, 3 units along z, is the only other target in reach.
        Enemy other = EnemyCtrl.self.CreateEnemy(e.stat.Copy(), e.transform.position + new Vector3(0, 0, 3));
        e.gameObject.AddComponent<AttributeChaos>().Init(5);
        int hp = e.stat.HP, otherHP = other.stat.HP;
        EngineHost.Run(3);
        // The chaos effect lasting 5 (Init(5)) turns the enemy's strikes onto its neighbour, and
        // its own HP stays whole.
        Assert.Equal(hp, e.stat.HP);
        Assert.True(other.stat.HP < otherHP);
    }

    [Fact]
    public void TheReviveBlastThrowsTheEnemiesNearTheHeroBackBeforeTheyComeOnAgain()
    {
        GM.difficulty = Difficulty.Easy;
        World.Load("Level_1_1");
        CharPlayer hero = GameCtrl.self.character;
        Enemy e = FirstEnemy();
        hero.stat.HP = 1;
        e.stat.HP = 100000; // it outlives the revived hero's strikes
        for (int i = 0; i < 5000 && hero.state != CharState.Death; i++)
            EngineHost.Step();
        // The death slow motion lasts about a second (see HeroTests), so the revive button is
        // pressed only after it is over.
        EngineHost.Run(1.1f);
        float near = Vector3.Distance(e.transform.position, hero.transform.position), far = near;
        Commands.Click(Commands.Find("BtnRevive"));
        // Takes the largest distance reached over 100 frames after revival, because the push-back
        // is brief and the enemy then walks in again.
        for (int i = 0; i < 100; i++, EngineHost.Step())
            far = System.Math.Max(far, Vector3.Distance(e.transform.position, hero.transform.position));
        EngineHost.Run(3);
        Assert.True(near < 3);
        Assert.True(far > near + 1);
        Assert.True(Vector3.Distance(e.transform.position, hero.transform.position) < e.stat.ATKRange + 0.5f);
    }

    [Fact]
    public void BossSpiderSirenPoisonLowersDEFAndHurtsEverySecondUntilItEnds()
    {
        GM.difficulty = Difficulty.Easy;
        World.Load("Level_1_1");
        EngineHost.Step();
        GameCtrl.self.isBattle = false; // everybody stands; only the pattern acts
        CharPlayer hero = GameCtrl.self.character;
        Enemy pre = EnemyCtrl.self.FindEnemyPreByStat("B_BossSpiderSiren");
        BossSpiderSiren boss = (BossSpiderSiren)EnemyCtrl.self.CreateEnemy(pre.stat.Copy(), hero.transform.position - new Vector3(0, 0, 7));
        int DEF = hero.stat.DEF;
        boss.CreateFire01(); // its third point lies on the hero
        EngineHost.Run(0.1f);
        AttributePoison poison = hero.GetComponent<AttributePoison>();
        Assert.NotNull(poison);
        // The poison halves the boss's DEF onto the hero's DEF and ticks for a quarter of the
        // boss's ATK less the lowered DEF, at least 1: boss DEF 10 and ATK 40 against hero DEF 8
        // give lowered 5, hero DEF 3, tick max(1, 10 - 3) = 7.
        int lowered = boss.stat.DEF / 2, tick = Math.Max(1, boss.stat.ATK / 2 / 2 - (DEF - lowered));
        Assert.Equal(DEF - lowered, hero.stat.DEF);
        EngineHost.Run(3.5f); // the shot is gone
        int hp = hero.stat.HP;
        EngineHost.Run(2);
        // Two seconds of poison equal two ticks, once the shot's own damage is over.
        Assert.Equal(2 * tick, hp - hero.stat.HP);
        EngineHost.Run(10);
        // Ten seconds later the poison component is gone and the hero's DEF is back to its value
        // from before the hit.
        Assert.True(hero.GetComponent<AttributePoison>() == null);
        Assert.Equal(DEF, hero.stat.DEF);
    }
}
