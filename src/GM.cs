using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏数据: the player's purse, hero, equipment, unlocked towers and level scores, kept in
/// PlayerPrefs and loaded on first use, and the stat tables of Resources/data.
/// </summary>
public class GM
{
	const string prefsPlayerData = "playerData";
	const string startWeapon = "weapon01"; // the hero's first weapon, also its prefab's name

	// What the save holds. Equipment is kept by key and level and read back from the table.
	class PlayerData {
		public int copper, gold, point;
		public string[] equipKeys = new string[6]; // by EquipType
		public int[] equipLevels = new int[6];
		public List<StrKeyForTower> towers = new List<StrKeyForTower>();
		public Dictionary<string, int> scores = new Dictionary<string, int>(); // scene name + "_" + difficulty
		[Newtonsoft.Json.JsonIgnore] public StatEquip[] equipped = new StatEquip[6]; // the rows of equipKeys
	}

	static bool isLoaded;
	static PlayerData mData;
	static StatTower[] towerStats;
	static StatEquip[] equipStats;

	// The hero as a new save starts; equipment is added on top by its readers.
	static readonly StatChar hero = new StatChar{
		HP = 300, maxHP = 300, MP = 30, maxMP = 30, ATK = 20, DEF = 2, moveSpeed = 5,
		hitRecover = 0.3f, force = 3, MPRecover = 2, MPCycleTime = 1, ATKInterval = 0.5f, lookRange = 8 };

	public static string currentSceneName;
	public static Difficulty difficulty;

	static PlayerData data {
		get {
			if (!isLoaded) {
				isLoaded = true;
				string json = GetStr(prefsPlayerData, string.Empty);
				if (json.Length > 0) {
					mData = ReadFileTool.JsonToClass<PlayerData>(json);
				} else { // new save: the starting weapon in hand
					mData = new PlayerData();
					mData.equipKeys[(int)EquipType.Weapon] = startWeapon;
					mData.equipLevels[(int)EquipType.Weapon] = 1;
				}
				for (int i = 0; i < mData.equipped.Length; i++)
					mData.equipped[i] = mData.equipKeys[i] == null ? null : FindEquipStat(mData.equipKeys[i], mData.equipLevels[i]);
			}
			return mData;
		}
	}

	public static int copperCount { get { return data.copper; } }
	public static int goldCount { get { return data.gold; } }
	public static int pointCount { get { return data.point; } }

	/// <summary>
	/// A copy: CharPlayer adds the equipment onto it, so each level starts from the saved hero.
	/// </summary>
	public static StatChar getStatChar { get { return hero.Copy(); } }

	/// <summary>
	/// The equipped weapon's key, which names its prefab; the starting weapon when the slot is empty.
	/// </summary>
	public static string getStrKeyWeapon {
		get {
			StatEquip w = GetEquipped(EquipType.Weapon);
			return w != null ? w.strKey : startWeapon;
		}
	}

	// Every change is written at once (DEVTEST's grants have no save of their own);
	// SavePlayerData also saves the achievements.
	public static void IncomeCash(int copper, int gold) {
		data.copper += copper;
		data.gold += gold;
		Save();
	}

	public static void AddCopper(int copper) {
		IncomeCash(copper, 0);
	}

	/// <summary>
	/// Takes both sums out of the purse; the callers ask IsHasGold first.
	/// </summary>
	public static void PayCash(int copper, int gold) {
		IncomeCash(-copper, -gold);
	}

	public static bool IsHasGold(int gold) {
		return data.gold >= gold;
	}

	public static void ObtainEXP(int exp) {
		data.point += exp;
		Save();
	}

	public static StatEquip GetEquipped(EquipType type) {
		return data.equipped[(int)type];
	}

	/// <summary>
	/// No stat empties the slot.
	/// </summary>
	public static void SetEquipped(EquipType type, StatEquip stat = null) {
		int i = (int)type;
		data.equipKeys[i] = stat != null ? stat.strKey : null;
		data.equipLevels[i] = stat != null ? stat.level : 0;
		data.equipped[i] = stat;
		Save();
	}

	/// <summary>
	/// True when the tower was locked until now.
	/// </summary>
	public static bool UnlockTower(StrKeyForTower key) {
		if (data.towers.Contains(key))
			return false;
		data.towers.Add(key);
		Save();
		return true;
	}

	public static bool IsTowerUnlocked(StrKeyForTower key) {
		return data.towers.Contains(key);
	}

	/// <summary>
	/// A copy of the table's row (a tower loses HP from it), null for an unknown key.
	/// </summary>
	public static StatTower FindTowerStat(string strKey) {
		if (towerStats == null)
			towerStats = ReadFileTool.AddressToClasses<StatTower>("data/towerStat");
		foreach (StatTower s in towerStats)
			if (s.strKey == strKey)
				return s.Copy();
		return null;
	}

	public static StatEquip FindEquipStat(string strKey, int level) {
		if (equipStats == null)
			equipStats = ReadFileTool.AddressToClasses<StatEquip>("data/equipStat");
		foreach (StatEquip s in equipStats)
			if (s.strKey == strKey && s.level == level)
				return s.Copy();
		return null;
	}

	// The best score is kept per level and difficulty, so that the first win on a difficulty is
	// always a new best (ScoreCtrl saves only a new best) and marks that difficulty won.
	static string levelKey(string sceneName, int d) {
		return sceneName + "_" + d;
	}

	/// <summary>
	/// The best score of the level being played (currentSceneName) on the chosen difficulty, 0 before a win.
	/// </summary>
	public static int LoadLevelScore() {
		int score;
		data.scores.TryGetValue(levelKey(currentSceneName, (int)difficulty), out score);
		return score;
	}

	public static void SaveLevelScore(int score) {
		data.scores[levelKey(currentSceneName, (int)difficulty)] = score;
		Save();
	}

	/// <summary>
	/// The highest difficulty (as int) the level has been won on, -1 when never won.
	/// </summary>
	public static int GetLevelDifficultyWon(string sceneName) {
		for (int d = (int)Difficulty.Hard; d >= 0; d--)
			if (data.scores.ContainsKey(levelKey(sceneName, d)))
				return d;
		return -1;
	}

	public static string GetStr(string key, string defaultValue) {
		return PlayerPrefs.GetString(key, defaultValue);
	}

	public static void SavePlayerData() {
		Save();
		if (AchievementCtrl.curAch != null)
			AchievementCtrl.SaveAchievement();
	}

	static void Save() {
		PlayerPrefs.SetString(prefsPlayerData, Newtonsoft.Json.JsonConvert.SerializeObject(data));
	}
}
