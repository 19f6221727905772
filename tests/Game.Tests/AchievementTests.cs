/*
 * Loads the menu, takes one EngineHost step, then checks AchievementCtrl's bookkeeping. Progress
 * counters in curAch are compared with their targets by RefreshAch, which sets isDone and reports
 * progress to GameCenterManager. The menu's BtnGet button pays the reward's copper once and sets
 * isGot. A second test saves through GM.SavePlayerData, checks that the stored PlayerPrefs strings
 * hold no plain field names, and reloads through MenuTests.Restart. The third test wins three
 * levels in a row from the menu and builds a tower only in the first.
 */
using UnityEngine;
using Xunit;

// Achievements: counted, reported to Game Center, claimed once from the menu's list,
// saved encrypted.
public class AchievementTests
{
    /// <summary>
    /// isDone, isGot and GetAchTarget are indexed by the enum value minus one, while the BtnGet
    /// button name uses the enum value itself.
    /// </summary>
    const int Kills100 = (int)AchEnum.Kills100;

    [Fact]
    public void EnoughKillsCompleteTheKillAchievementWhoseRewardIsPaidOnce()
    {
        World.Load("Menu");
        EngineHost.Step();
        AchievementParam target = AchievementCtrl.GetAchTarget[Kills100 - 1];
        // One kill short of the target, so RefreshAch must leave the achievement undone.
        AchievementCtrl.curAch.kills = target.kills - 1;
        AchievementCtrl.RefreshAch(Kills100);
        Assert.Equal(0, AchievementCtrl.GetAchState.isDone[Kills100 - 1]);
        AchievementCtrl.curAch.kills = target.kills;
        AchievementCtrl.RefreshAch(Kills100);
        Assert.Equal(1, AchievementCtrl.GetAchState.isDone[Kills100 - 1]);
        Assert.Equal(100f, GameCenterManager.Instance.GetProgress(target.ID));

        // Init is called before the button is looked up. The second click checks that the reward
        // is paid only once.
        LocalAchieveCtrl.self.Init();
        int copper = GM.copperCount;
        Commands.Click(Commands.Find("BtnGet" + Kills100));
        Assert.Equal(copper + target.copper, GM.copperCount);
        Commands.Click(Commands.Find("BtnGet" + Kills100));
        Assert.Equal(copper + target.copper, GM.copperCount);
        Assert.Equal(1, AchievementCtrl.GetAchState.isGot[Kills100 - 1]);
    }

    [Fact]
    public void TheSavedRecordIsEncryptedAndLoadsBackTheSame()
    {
        World.Load("Menu");
        EngineHost.Step();
        AchievementCtrl.curAch.kills = 42;
        AchievementCtrl.curAch.deaths = 1;
        AchievementCtrl.RefreshAch((int)AchEnum.FirstDeath);
        GM.SavePlayerData();
        string saved = PlayerPrefs.GetString(AchievementCtrl.charName + "ach");
        // The saved strings must not contain the field names, so the record is not stored as
        // readable serialized text.
        Assert.DoesNotContain("kills", saved);
        Assert.DoesNotContain("isDone", PlayerPrefs.GetString(AchievementCtrl.charName + "done"));

        // After the restart, the counters, the done flag and the visible claim button must all
        // come back from the save.
        MenuTests.Restart();
        Assert.Equal(42, AchievementCtrl.curAch.kills);
        Assert.Equal(1, AchievementCtrl.GetAchState.isDone[(int)AchEnum.FirstDeath - 1]);
        Assert.True(Commands.Find("BtnGet" + (int)AchEnum.FirstDeath).activeInHierarchy);
    }

    /// <summary>The level loaded from the menu and won; its score panel's button leads back.</summary>
    static void Win(string level, bool buildTower)
    {
        Application.LoadLevel(level);
        EngineHost.Run(1);
        if (buildTower)
            Commands.Drag(Commands.Find("T0102_BolaAxe"), Commands.Find("TowerBase1").transform.position);
        ActionBase.Instance.WinEvent();
        // Gives the win time to reach the score panel before its BtnMenu is clicked.
        EngineHost.Run(4);
        Commands.Click(Commands.Find("BtnMenu"));
        EngineHost.Run(1);
    }

    [Fact]
    public void ThreeWinsInARunCompleteTheStreakAndOnlyAWinWithoutTowersCompletesWinWithoutTower()
    {
        World.Load("Menu");
        EngineHost.Step();
        GM.UnlockTower(StrKeyForTower.T0102_BolaAxe);
        // The array is fetched once and then read after every win.
        int[] done = AchievementCtrl.GetAchState.isDone;
        Win("Level_1_2", true);
        Assert.Equal(1, AchievementCtrl.curAch.buildTowers);
        Assert.Equal(0, done[(int)AchEnum.WinWithoutTower - 1]);
        // This win builds no tower, so it completes WinWithoutTower. The first win had a tower and
        // left it at 0.
        Win("Level_1_3", false);
        Assert.Equal(1, done[(int)AchEnum.WinWithoutTower - 1]);
        Assert.Equal(0, done[(int)AchEnum.WinStreak3 - 1]);
        // The third win in a row completes WinStreak3, which was still 0 after two wins.
        Win("Level_1_4", false);
        Assert.Equal(1, done[(int)AchEnum.WinStreak3 - 1]);
    }
}
