/// <summary>
/// Names of the achievements by their 1-based index in data/achieve.
/// </summary>
public enum AchEnum
{
    FirstDeath = 1,
    Deaths50,
    FirstWin,
    Kills100,
    Kills1000,
    Kills5000,
    WinStreak3,
    LongBattle,
    QuickBattle,
    WinWithoutTower,
    WinWithoutAttack,
    Towers50,
    Towers500,
    CharLevel10,
    AllCharsLevels30,
    FirstUpgrade,
    UpgradeFails10,
    Upgrades50,
    WinStreak10,
    FirstHardWin,
    HardWins10,
}
