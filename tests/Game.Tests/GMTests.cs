using System;
using UnityEngine;
using Xunit;

// GM: level scores per difficulty kept in the save, the stat tables.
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
