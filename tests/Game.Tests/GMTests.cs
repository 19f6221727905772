using System;
using UnityEngine;
using Xunit;

// GM: the purse, the save and a fresh load of it, level scores per difficulty, the stat tables.
public class GMTests
{
    /// <summary>The program again on the same save: a clean world and GM read anew from the file.</summary>
    static void Reload()
    {
        string path = PlayerPrefs.FilePath;
        World.Reset();
        PlayerPrefs.FilePath = path;
    }

    [Fact]
    public void ExchangeIsRefusedWithoutGoldAndTheSaveGivesTheSamePlayerBack()
    {
        World.Load("Menu");
        EngineHost.Step();
        Assert.Equal("weapon01", GM.getStrKeyWeapon); // a new save holds the starting weapon
        Assert.Equal(1, GM.GetEquipped(EquipType.Weapon).level);

        IAPController.instance.DoConvertGoldsToFewCoppers(true); // 10 gold for 2000 copper
        Assert.Equal(0, GM.copperCount);
        Assert.Equal(0, GM.goldCount);

        GM.IncomeCash(100, 15);
        GM.ObtainEXP(300);
        IAPController.instance.DoConvertGoldsToFewCoppers(true);
        Assert.Equal(2100, GM.copperCount);
        Assert.Equal(5, GM.goldCount);
        GM.PayCash(0, 6); // more gold than the purse holds
        GM.PayCash(3000, 0);
        Assert.Equal(2100, GM.copperCount);
        Assert.Equal(5, GM.goldCount);
        GM.PayCash(100, 5);
        Assert.Equal(2000, GM.copperCount);
        Assert.Equal(0, GM.goldCount);

        Assert.True(GM.UnlockTower(StrKeyForTower.T0103_Mortar));
        Assert.False(GM.UnlockTower(StrKeyForTower.T0103_Mortar));
        GM.SetEquipped(EquipType.Ring, GM.FindEquipStat("ring01", 2));
        GM.SetEquipped(EquipType.Weapon, GM.FindEquipStat("weapon02", 1));
        StatChar hero = GM.getStatChar;
        hero.ATK += 50; // a reader's sum stays its own
        AchievementCtrl.curAch.kills = 77;
        GM.SavePlayerData();
        AchievementCtrl.curAch.kills = 0;
        AchievementCtrl.LoadAchievement();
        Assert.Equal(77, AchievementCtrl.curAch.kills); // the achievements are saved with it

        Reload();
        Assert.Equal(2000, GM.copperCount);
        Assert.Equal(0, GM.goldCount);
        Assert.Equal(300, GM.pointCount);
        Assert.Equal(hero.ATK - 50, GM.getStatChar.ATK);
        Assert.Equal(hero.HP, GM.getStatChar.HP);
        Assert.Equal("weapon02", GM.getStrKeyWeapon);
        Assert.Equal(2, GM.GetEquipped(EquipType.Ring).level);
        Assert.Equal(GM.FindEquipStat("ring01", 2).ATK, GM.GetEquipped(EquipType.Ring).ATK);
        Assert.Null(GM.GetEquipped(EquipType.Boot));
        Assert.True(GM.IsTowerUnlocked(StrKeyForTower.T0103_Mortar));
        Assert.False(GM.IsTowerUnlocked(StrKeyForTower.T0102_BolaAxe));
    }

    [Fact]
    public void AWinOnAHarderDifficultyCountsEvenWithALowerScore()
    {
        World.Reset();
        Assert.Equal(-1, GM.GetLevelDifficultyWon("Level_1_1"));
        GM.currentSceneName = "Level_1_1";
        GM.difficulty = Difficulty.Easy;
        GM.SaveLevelScore(5000);
        GM.difficulty = Difficulty.Normal;
        Assert.Equal(0, GM.LoadLevelScore()); // so ScoreCtrl saves the Normal win as a new best
        GM.SaveLevelScore(3000);

        Reload();
        GM.currentSceneName = "Level_1_1";
        GM.difficulty = Difficulty.Easy;
        Assert.Equal(5000, GM.LoadLevelScore());
        Assert.Equal((int)Difficulty.Normal, GM.GetLevelDifficultyWon("Level_1_1"));
        Assert.Equal(-1, GM.GetLevelDifficultyWon("Level_1_2"));
    }

    [Fact]
    public void EveryTowerAndEquipmentKeyHasItsRowAndTexts()
    {
        World.Reset();
        foreach (StrKeyForTower key in Enum.GetValues(typeof(StrKeyForTower)))
        {
            StatTower s = GM.FindTowerStat(key.ToString());
            Assert.True(s.needMP > 0 && s.coldTime > 0 && s.statTime > 0 && s.maxHP > 0, key.ToString());
            s.HP = -1; // a built tower's wounds stay on its copy
            Assert.True(GM.FindTowerStat(key.ToString()).HP > 0);
            Assert.NotEqual(key + "ATKType", s.ATKType);
            Assert.NotEqual(key + "Attribute", s.descAttribute);
            Assert.NotEqual(key + "Name", s.Name);
        }
        foreach (string key in new[] { "helmet01", "cloth01", "necklace01", "weapon01", "weapon02", "ring01", "boot01" })
            for (int level = 1; level <= 3; level++)
                Assert.NotEqual(key + "Desc", GM.FindEquipStat(key, level).Desc);
        Assert.Contains("{0}", Localization.instance.Get("txt_bonous_gems_get"));
        Assert.Contains("{0}", Localization.instance.Get("txt_bonous_skillpoints_get"));
    }
}
