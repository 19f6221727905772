/*
 * Tests building towers by dragging their icons in Level_1_2, with the unlocked set chosen per
 * test through StartLevel. Build drags an icon onto a named TowerBase and returns whatever tower
 * that base then holds, null when the build was refused. Towers counts the enabled towers in the
 * scene. Several tests drop in an enemy beside a tower through EnemyNear, or change hero MP or
 * tower stats directly, to reach a case.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Towers: an icon dragged onto a free base builds its tower, which shoots.
public class TowerTests
{
    static CharPlayer Hero => GameCtrl.self.character;

    /// <summary>Level_1_2 with these towers unlocked, one second in.</summary>
    static void StartLevel(params StrKeyForTower[] keys)
    {
        // Unlocks go in after the reset and before the scene starts, so the tower bar is built
        // with them.
        World.Reset();
        foreach (StrKeyForTower key in keys)
            GM.UnlockTower(key);
        Scenes.Start("Level_1_2");
        EngineHost.Run(1);
    }

    static TowerBase Base(string name) => Commands.Find(name).GetComponent<TowerBase>();

    static Tower Build(StrKeyForTower key, string baseName)
    {
        TowerBase tb = Base(baseName);
        Commands.Drag(Commands.Find(key.ToString()), tb.transform.position);
        // Null when the base holds no tower, which is how refused builds are detected.
        return tb.tower;
    }

    /// <summary>
    /// Only enabled towers count, so an object that exists but is not running is left out.
    /// </summary>
    static int Towers() => EngineHost.SceneObjects.Count(o => o.GetComponent<Tower>() && o.GetComponent<Tower>().enabled);

    /// <summary>An enemy of the level's kind beside the tower, far from the hero.</summary>
    static Enemy EnemyNear(Tower t)
    {
        Enemy pre = EnemyCtrl.self.FindEnemyPreByStat("E_Skull");
        // The new enemy stands 3 units along x from the tower.
        return EnemyCtrl.self.CreateEnemy(pre.stat.Copy(), t.transform.position + new Vector3(3, 0, 0));
    }

    [Fact]
    public void DragOntoAFreeBaseBuildsTheTowerForItsMPAndStartsTheCooldown()
    {
        StartLevel(StrKeyForTower.T0102_BolaAxe);
        GameObject icon = Commands.Find("T0102_BolaAxe");
        int mp = Hero.stat.MP, needMP = GM.FindTowerStat("T0102_BolaAxe").needMP;

        // Dropped on bare ground the icon builds nothing, costs no MP and ends the drag.
        Commands.Drag(icon, new Vector3(0, 0, 0)); // bare ground
        Assert.Equal(0, Towers());
        Assert.Equal(mp, Hero.stat.MP);
        Assert.False(GameCtrl.self.isDragIcon);

        Tower t = Build(StrKeyForTower.T0102_BolaAxe, "TowerBase1");
        Assert.NotNull(t);
        Assert.Equal(Base("TowerBase1").transform.position, t.transform.position);
        Assert.Equal(1, Towers());
        Assert.Equal(mp - needMP, Hero.stat.MP);
        Assert.Equal(1, AchievementCtrl.curAch.buildTowers);
        Assert.False(GameCtrl.self.isDragIcon);
        // During the cooldown the icon's collider is off and its fill sprite shows the remaining
        // time.
        Assert.False(icon.GetComponent<Collider>().enabled);
        Assert.True(icon.GetComponentInChildren<UIFilledSprite>().fillAmount > 0);

        // Once cooled down the icon takes a drag again, but a taken base gets no second tower.
        EngineHost.Run(GM.FindTowerStat("T0102_BolaAxe").coldTime + 0.1f);
        Assert.True(icon.GetComponent<Collider>().enabled);
        Build(StrKeyForTower.T0102_BolaAxe, "TowerBase1");
        Assert.Equal(1, Towers());
        Assert.Equal(t, Base("TowerBase1").tower);
    }

    [Fact]
    public void ALockedTowersIconIsHiddenAndWithTooLittleMPAnIconDoesNotTakeTheDrag()
    {
        StartLevel(StrKeyForTower.T0103_Mortar);
        // The bar shows the unlocked icon alone, in the first cell.
        Assert.False(Commands.Find("T0102_BolaAxe").activeSelf);
        Assert.Null(Build(StrKeyForTower.T0102_BolaAxe, "TowerBase1"));
        GameObject icon = Commands.Find("T0103_Mortar");
        // The only unlocked icon sits in the first cell, at local position zero.
        Assert.Equal(Vector3.zero, icon.transform.localPosition);

        // One MP short of the cost; after a frame the icon stops taking drags.
        Hero.stat.MP = GM.FindTowerStat("T0103_Mortar").needMP - 1;
        EngineHost.Step();
        Assert.False(icon.GetComponent<Collider>().enabled);

        Assert.Null(Build(StrKeyForTower.T0103_Mortar, "TowerBase1"));
        Assert.Equal(0, Towers());
        Assert.Null(TowerCtrl.self.current);
        Assert.False(GameCtrl.self.isDragIcon);
    }

    [Fact]
    public void ABuiltTowerKillsAnEnemyInRangeWithItsProjectile()
    {
        StartLevel(StrKeyForTower.T0102_BolaAxe);
        Tower t = Build(StrKeyForTower.T0102_BolaAxe, "TowerBase4");
        Enemy e = EnemyNear(t);
        bool shot = false;
        // Up to 400 frames; shot records whether a ProjectileT0001 existed in any of them, since a
        // single projectile is short-lived.
        for (int i = 0; i < 400 && e && e.state != CharState.Death; i++)
        {
            EngineHost.Step();
            shot |= Object.FindObjectOfType<ProjectileT0001>() != null;
        }
        Assert.True(shot);
        Assert.True(!e || e.state == CharState.Death);
    }

    [Fact]
    public void TheIceTowersShotSlowsTheEnemy()
    {
        StartLevel(StrKeyForTower.T0110_IceTower);
        Tower t = Build(StrKeyForTower.T0110_IceTower, "TowerBase4");
        Enemy e = EnemyNear(t);
        for (int i = 0; i < 200 && !e.GetComponent<AttributeIce>(); i++)
            EngineHost.Step();
        Assert.NotNull(e.GetComponent<AttributeIce>());
        // The ice hit at least halves the enemy's speed.
        Assert.True(e.baseStat.speedScale <= 0.5f);
    }

    [Fact]
    public void TheWitchStaffsPotionGoesToTheHeroWhoWalksOntoItAndFreesItsSlot()
    {
        StartLevel(StrKeyForTower.T0108_WitchStaff);
        Build(StrKeyForTower.T0108_WitchStaff, "TowerBase1");
        // Six seconds are enough for the staff to put out a potion.
        EngineHost.Run(6);
        PotionFormWitchStaff p = Object.FindObjectOfType<PotionFormWitchStaff>();
        PotionType type = p.pType;
        Hero.stat.HP = 100;
        Hero.stat.MP = 0;
        Vector3 spot = p.transform.position;
        // The tap goes to the ground below the potion (y 0), so the hero walks onto it.
        Commands.Tap(new Vector3(spot.x, 0, spot.z));
        EngineHost.Run(3);
        Assert.False(p);
        // Taking the potion restores at least 20 HP from 100, or at least 20 MP from 0, depending
        // on its type.
        Assert.True(type == PotionType.HP ? Hero.stat.HP >= 120 : Hero.stat.MP >= 20);

        // With the hero away, the staff fills its freed slots again.
        Commands.Tap(Hero.transform.position + new Vector3(-4, 0, 0));
        EngineHost.Run(7);
        // With the hero away, seven seconds later the staff again holds two potions.
        Assert.Equal(2, EngineHost.SceneObjects.Count(o => o.GetComponent<PotionFormWitchStaff>()));
    }

    [Fact]
    public void ATowerGoesAfterItsStatTimeAndFreesItsBase()
    {
        StartLevel(StrKeyForTower.T0102_BolaAxe);
        Tower t = Build(StrKeyForTower.T0102_BolaAxe, "TowerBase4");
        // The tower's lifetime is shortened to 3 seconds: it is still enabled at 2 s and destroyed
        // by 6 s.
        t.stat.statTime = 3;
        EngineHost.Run(2);
        Assert.True(t && t.enabled);
        EngineHost.Run(4);
        Assert.False(t);
        // MP is refilled so cost cannot block the build, showing that the freed base takes a new
        // tower.
        Hero.stat.MP = Hero.stat.maxMP;
        Assert.NotNull(Build(StrKeyForTower.T0102_BolaAxe, "TowerBase4"));
    }
}
