/*
 * Tracks per-character achievement counters and completion flags, keeps them in PlayerPrefs, and
 * reports progress to Game Center; a second class runs a battle scene's prologue and enemy
 * spawning. LoadLocalAch fills the target table tarAch, where entry i-1 holds the thresholds for
 * achievement index i. Init loads the saved counters into curAch and the flags into doneAch.
 * Gameplay code updates curAch fields and calls RefreshAch, which compares a counter with its
 * target and either marks the achievement done or reports partial progress through
 * RefreshGameCenterAch. SaveAchievement writes all three records back, and the keys depend on
 * charName, so SelectPlayer must run before loading or saving.
 */
using UnityEngine;
using System.Collections.Generic;


public class AchievementCtrl : MonoBehaviour
{
    protected const string keyString = "ach";
    protected const string password = "achieves";
    protected const string doneKeyString = "done";

    /// <summary>
    /// Keys are prefixed by the selected character name, so each character keeps its own counters
    /// and flags in separate PlayerPrefs entries.
    /// </summary>
    protected static string playerDatePrefsName { get { return charName + keyString; } }
    protected static string doneDatePrefsName { get { return charName + doneKeyString; } }

    const string addressTarAch = "data/achieve";
    /// <summary>
    /// Running counters for the active character, assigned by LoadAchievement or SaveNull; as a
    /// static reference it stays null until one of them runs, so InitByMenuStart and RefreshAch
    /// need Init first.
    /// </summary>
    public static AchievementParam curAch;

    /// <summary>
    /// Target thresholds read by LoadLocalAch; entry i-1 belongs to achievement index i, and its ID
    /// is what RefreshGameCenterAch sends to Game Center.
    /// </summary>
    protected static AchievementParam[] tarAch;

    public static AchievementParam[] GetAchTarget
    {
        get
        {
            return tarAch;
        }
    }
    protected static AchDone doneAch = new AchDone();
    /// <summary>
    /// Returns the live object, not a copy, so callers see flags set later; LoadAchievement can
    /// replace doneAch with a new object, and a reference taken before that no longer follows it.
    /// </summary>
    public static AchDone GetAchState
    {
        get
        {
            return doneAch;
        }
    }

    public static void InitByMenuStart()
    {
        curAch.levels = 0;
        curAch.hardLevels = 0;
        curAch.dontBuildTowerInLevels = 1;
        curAch.dontATKInLevels = 1;
        curAch.lessThanTime = 100;
    }

    /// <summary>
    /// Clears the per-game values before a level. With both flags at 0, RefreshAch cases 10 and 11
    /// succeed against a target of 1 unless other code raises the flags during play; ScoreCtrl
    /// later overwrites both time fields with the level's elapsed seconds before refreshing the
    /// time achievements.
    /// </summary>
    public static void InitByGameStart()
    {
        curAch.greaterThanTime = 0;
        curAch.lessThanTime = 0;
        curAch.dontBuildTowerInLevels = 0;
        curAch.dontATKInLevels = 0;
    }

    public static string charName = "kljdhcqevbimeehtr";  
    /// <summary>
    /// Only swaps the key prefix; curAch and doneAch stay in memory until LoadAchievement runs
    /// again, and a SaveAchievement before that writes them under the new character's keys.
    /// </summary>
    public static void SelectPlayer(string prefsKey)
    {
        charName = prefsKey;
    }

    /// <summary>
    /// Game Center progress uses a fixed key without the charName prefix, so it is shared by all
    /// characters, and it is stored as plain JSON rather than encrypted.
    /// </summary>
    protected static string gameCenterDataPreName = "GameCenter";
    protected static AchGameCenter achGameCenter = new AchGameCenter();
 
    /// <summary>
    /// Order matters: LoadAchievement must assign curAch before InitByMenuStart writes to it.
    /// </summary>
    public static void Init()
    {
        AchievementCtrl.LoadAchievement();
        InitByMenuStart();
    }
    
    /// <summary>
    /// The first two records are encrypted with the same key, and the Game Center record is stored
    /// as plain JSON. PlayerPrefs.Save is not called here, so the values reach disk when Unity
    /// flushes PlayerPrefs.
    /// </summary>
    public static void SaveAchievement()
    {
        string jsonDate = Newtonsoft.Json.JsonConvert.SerializeObject(curAch);
        string enDate = KMTools.Encrypt(jsonDate, AchievementCtrl.password);
        PlayerPrefs.SetString(playerDatePrefsName, enDate);

        jsonDate = Newtonsoft.Json.JsonConvert.SerializeObject(doneAch);
        enDate = KMTools.Encrypt(jsonDate, AchievementCtrl.password);
        PlayerPrefs.SetString(doneDatePrefsName, enDate);

        jsonDate = Newtonsoft.Json.JsonConvert.SerializeObject(achGameCenter);
        PlayerPrefs.SetString(gameCenterDataPreName, jsonDate);
    }
    
    /// <summary>
    /// The player record is read first; if it is absent or decrypts to null or the text "null",
    /// SaveNull resets both counters and flags, so a missing player record also discards any stored
    /// flags. The done record is read only when counters exist, and if it is missing the flags are
    /// zeroed and saved. The Game Center record is read on its own and left unchanged when its key
    /// is empty.
    /// </summary>
    public static void LoadAchievement()
    {
        string str = GM.GetStr(playerDatePrefsName, string.Empty);
        string decryStr = KMTools.Decrypt(str, AchievementCtrl.password);

        if (decryStr == null || decryStr == "null")
        {
            str = SaveNull();
        }
        else
        {
            curAch = ReadFileTool.JsonToClass<AchievementParam>(decryStr);

            str = GM.GetStr(doneDatePrefsName, string.Empty);
            decryStr = KMTools.Decrypt(str, AchievementCtrl.password);
            if (decryStr == null || decryStr == "null")
            {
                // Zeroes the existing arrays in place, keeping their length of 21, then saves them
                // so the next load finds a record.
                for (int i = 0; i < doneAch.isDone.Length; i++)
                {
                    doneAch.isDone[i] = 0;
                    doneAch.isGot[i] = 0;
                }
                string jsonDate = Newtonsoft.Json.JsonConvert.SerializeObject(doneAch);
                str = KMTools.Encrypt(jsonDate, AchievementCtrl.password);
                PlayerPrefs.SetString(doneDatePrefsName, str);
            }
            else
            {
                doneAch = ReadFileTool.JsonToClass<AchDone>(decryStr);
            }
        }
        decryStr = GM.GetStr(gameCenterDataPreName, string.Empty);
        if (!string.IsNullOrEmpty(decryStr))
            achGameCenter = ReadFileTool.JsonToClass<AchGameCenter>(decryStr);
        
    }

    /// <summary>
    /// Must run before RefreshAllAch, RefreshAch or RefreshGameCenterAch, all of which index
    /// tarAch.
    /// </summary>
    public static void LoadLocalAch()
    {
        tarAch = ReadFileTool.AddressToClasses<AchievementParam>(addressTarAch);
    }

    /// <summary>
    /// Builds a fresh record set: all done and got flags become 0, curAch becomes a default
    /// AchievementParam with every counter at 0, and both are saved encrypted; the encrypted
    /// counters string is returned.
    /// </summary>
    public static string SaveNull()
    {
        for (int i = 0; i < doneAch.isDone.Length; i++)
        {
            doneAch.isDone[i] = 0;
            doneAch.isGot[i] = 0;
        }
        string jsonDate = Newtonsoft.Json.JsonConvert.SerializeObject(doneAch);
        string enDate = KMTools.Encrypt(jsonDate, AchievementCtrl.password);
        PlayerPrefs.SetString(doneDatePrefsName, enDate);

        curAch = new AchievementParam();
        jsonDate = Newtonsoft.Json.JsonConvert.SerializeObject(curAch);
        enDate = KMTools.Encrypt(jsonDate, AchievementCtrl.password);
        PlayerPrefs.SetString(playerDatePrefsName, enDate);
        return enDate;
    }
    /// <summary>
    /// Relies on each target's index field matching its 1-based position, since RefreshAch uses
    /// that value both for the switch case and for tarAch[index - 1].
    /// </summary>
    public static void RefreshAllAch()
    {
        for (int i = 0; i < tarAch.Length; i++)
        {
            AchievementCtrl.RefreshAch(tarAch[i].index);
        }
    }
    
    /// <summary>
    /// Reports only increases over the stored progress, so repeated calls with the same value send
    /// nothing. Progress is a 0..1 fraction sent as a percentage: 250 kills against a target of
    /// 1000 gives 0.25, reported as 25. At completion the stored value becomes 1 only when the
    /// banner call returns true, so while it returns false each later call with 1 reports again.
    /// </summary>
    public static void RefreshGameCenterAch(int index,float progress)
    {
        if (achGameCenter.progress[index - 1] < progress)
        {
            GameCenterManager.Instance.ReportAchievement(tarAch[index - 1].ID, progress * 100);
            
            if (progress >= 1)
            {
                if (GameCenterManager.Instance.ShowDefaultAchievementCompletionBanner(tarAch[index - 1].ID))
                {
                    achGameCenter.progress[index - 1] = 1;
                }
            }
            else
            {
                achGameCenter.progress[index - 1] = progress;
            }
        }
    }

    /// <summary>
    /// index is 1-based and selects slot index-1 of doneAch and tarAch. A finished achievement is
    /// re-reported at full progress, which RefreshGameCenterAch drops once its stored progress is
    /// 1. Cases with an else branch report fractional progress, the rest stay silent until
    /// complete. Example for case 12 with buildTowers 30 and target 50: 30 is below 50, so progress
    /// 0.6 is sent as 60.
    /// </summary>
    public static void RefreshAch(int index)
    {
        if (doneAch.isDone[index-1] != 0)
        {
            RefreshGameCenterAch(index, 1);
            return;
        }
        switch (index)
        {
            case 1:
                // Cases 1 and 2 test the same deaths counter against their own targets; only case
                // 2 reports partial progress.
                if (curAch.deaths >= tarAch[index-1].deaths)
                {
                    RefreshAchieveToDone(index);
                }
                break;
            case 2:
                if (curAch.deaths >= tarAch[index - 1].deaths)
                {
                    RefreshAchieveToDone(index);
                }
                else
                {
                    RefreshGameCenterAch(index, 1f * curAch.deaths / tarAch[index - 1].deaths);
                }
                break;
            case 3:
                // Case 3 needs levels to exceed its target, while cases 7 and 19 also accept
                // equality.
                if (curAch.levels > tarAch[index - 1].levels)
                {
                    RefreshAchieveToDone(index);
                }
                break;
            case 4:
                if (curAch.kills >= tarAch[index - 1].kills)
                {
                    RefreshAchieveToDone(index);
                }else
                {
                    RefreshGameCenterAch(index, 1f * curAch.kills / tarAch[index - 1].kills);
                }                
                break;
            case 5:
                if (curAch.kills >= tarAch[index - 1].kills)
                {
                    RefreshAchieveToDone(index);
                }
                else
                {
                    RefreshGameCenterAch(index, 1f * curAch.kills / tarAch[index - 1].kills);
                }     
                break;
            case 6:
                if (curAch.kills >= tarAch[index-1].kills)
                {
                    RefreshAchieveToDone(index);
                }
                else
                {
                    RefreshGameCenterAch(index, 1f * curAch.kills / tarAch[index - 1].kills);
                }     
                break;
            case 7:
                if (curAch.levels >= tarAch[index - 1].levels)
                {
                    RefreshAchieveToDone(index);
                }
                break;
            case 8:
                if (curAch.greaterThanTime >= tarAch[index - 1].greaterThanTime)
                {
                    RefreshAchieveToDone(index);
                }
                break;
            case 9:
                // Case 9 completes when the stored time is at or below its target: 90 s against a
                // target of 100 completes it, and 120 s does not.
                if (curAch.lessThanTime <= tarAch[index - 1].lessThanTime)
                {
                    RefreshAchieveToDone(index);
                }
                break;
            case 10:
                // Cases 10 and 11 complete while the counter stays below the target: with a target
                // of 1, a counter of 0 completes and 1 does not.
                if (curAch.dontBuildTowerInLevels < tarAch[index - 1].dontBuildTowerInLevels)
                {
                    RefreshAchieveToDone(index);
                }
                break;
            case 11:
                if (curAch.dontATKInLevels < tarAch[index - 1].dontATKInLevels)
                {
                    RefreshAchieveToDone(index);
                }
                break;

            case 12:
                if (curAch.buildTowers >= tarAch[index - 1].buildTowers)
                {
                    RefreshAchieveToDone(index);
                }
                else
                {
                    RefreshGameCenterAch(index, 1f * curAch.buildTowers / tarAch[index - 1].buildTowers);
                }
                break;
            case 13:
                if (curAch.buildTowers >= tarAch[index - 1].buildTowers)
                {
                    RefreshAchieveToDone(index);
                }
                else
                {
                    RefreshGameCenterAch(index, 1f * curAch.buildTowers / tarAch[index - 1].buildTowers);
                }
                break;
            case 14:
                if (curAch.charLevel >= tarAch[index - 1].charLevel)
                {
                    RefreshAchieveToDone(index);
                }
                break;
            case 15:
                if (curAch.allCharsLevels >= tarAch[index - 1].allCharsLevels)
                {
                    RefreshAchieveToDone(index);
                }
                else
                {
                    RefreshGameCenterAch(index, 1f * curAch.allCharsLevels / tarAch[index - 1].allCharsLevels);
                }
                break;
            case 16:
                if (curAch.upgradeEquipCount >= tarAch[index - 1].upgradeEquipCount)
                {
                    RefreshAchieveToDone(index);
                }
                break;
            case 17:
                if (curAch.upgradeEquipFails >= tarAch[index - 1].upgradeEquipFails)
                {
                    RefreshAchieveToDone(index);
                }
                break;
            case 18:
                if (curAch.upgradeEquipCount >= tarAch[index - 1].upgradeEquipCount)
                {
                    RefreshAchieveToDone(index);
                }
                else
                {
                    RefreshGameCenterAch(index, 1f * curAch.upgradeEquipCount / tarAch[index - 1].upgradeEquipCount);
                }
                break;
            case 19:
                if (curAch.levels >= tarAch[index - 1].levels)
                {
                    RefreshAchieveToDone(index);
                }
                else
                {
                    RefreshGameCenterAch(index, 1f * curAch.levels / tarAch[index - 1].levels);
                }
                break;
            case 20:
                if (curAch.hardLevels >= tarAch[index - 1].hardLevels)
                {
                    RefreshAchieveToDone(index);
                }
                else
                {
                    RefreshGameCenterAch(index, 1f * curAch.hardLevels / tarAch[index - 1].hardLevels);
                }
                break;
            case 21:
                if (curAch.hardLevels >= tarAch[index - 1].hardLevels)
                {
                    RefreshAchieveToDone(index);
                }
                else
                {
                    RefreshGameCenterAch(index, 1f * curAch.hardLevels / tarAch[index - 1].hardLevels);
                }
                break;
        }
    }
    /// <summary>
    /// Changes memory only; SaveAchievement must run for the collected flag to persist.
    /// </summary>
    public static void GotEvent(int index)
    {
        doneAch.isGot[index - 1] = 1;
    }
    
    /// <summary>
    /// Once the flag is set, later RefreshAch calls for this index take the early return. The flag
    /// stays in memory only until SaveAchievement runs.
    /// </summary>
    protected static void RefreshAchieveToDone(int index)
    {
        doneAch.isDone[index-1] = 1;
        RefreshGameCenterAch(index, 1f);
        Debug.Log("ach  " + (AchEnum)index + "   is done!!!");
    }
}

/// <summary>
/// Used two ways: as curAch it holds the running counters, and as an entry of tarAch it holds the
/// thresholds and Game Center ID for one achievement.
/// </summary>
public class AchievementParam
{
    public int index;
    public int deaths;
    public int levels;
    public int kills;
    public int boxKeys;

    public int greaterThanTime;
    public int lessThanTime;
    public int dontBuildTowerInLevels;
    public int dontATKInLevels;

    public int buildTowers;

    public int charLevel;

    public int allCharsLevels;

    public int upgradeEquipFails;

    public int upgradeEquipCount;

    public int hardLevels;

    public string ID = string.Empty;

    public int gameCenterPoints;
    public int copper;
    public int gold;
    public int EXP;

    public AchievementParam()
    {

    }
    /// <summary>
    /// Localized text is looked up by index; for example, index 4 reads the keys AchName4 and
    /// AchDesc4.
    /// </summary>
    public string name
    {
        get { return Localization.instance.Get("AchName" + index); }
    }

    public string desc
    {
        get { return Localization.instance.Get("AchDesc" + index); }
    }

    /// <summary>
    /// MemberwiseClone is shallow, but every field is an int or a string, so the copy shares no
    /// mutable state with the original.
    /// </summary>
    public AchievementParam Copy()
    {
        return (AchievementParam)this.MemberwiseClone();
    }
}

/// <summary>
/// Parallel 21-slot arrays where slot index-1 tracks achievement index, with 1 meaning done or
/// collected and 0 meaning not.
/// </summary>
public class AchDone
{
    public int[] isDone = new int[21];

    public int[] isGot = new int[21];
}

/// <summary>
/// Last reported progress per achievement, from 0 to 1, in the same slot order as AchDone.
/// </summary>
public class AchGameCenter
{
    public float[] progress = new float[21];
}

/// <summary>
/// Runs a state machine from Update: a text prologue, then an image fade, then enemy spawning,
/// ending in Victory once the enemy list runs out.
/// </summary>
public class BattleCtrl : MonoBehaviour {
    public static BattleCtrl self = null;

    public enum State { PrologueText,ProloguePic,Battle,Victory };
    public State state;
    public GameObject prologueParent;
    public bool isShowDefaultPrologue;
    public GameObject prologuePre;
    public List<string> txtPrologue = new List<string>();
    public float showTxtTimeDis = 0.8f;
   

    UILabel labPrologue;

    UIFilledSprite sprPrologue;

    bool btnClickContinue = true;

    public int enemyCountMax = 4;

    public List<StatEnemy> enemyList = new List<StatEnemy>();

    /// <summary>
    /// Keeps a reference to the caller's list rather than a copy; if this is called before Start,
    /// AddTestEnemies then appends the test enemies to that same list.
    /// </summary>
    public void Init(int max, List<StatEnemy> list)
    {
        enemyCountMax = max;
        enemyList = list;
    }
    void Awake()
    {
        self = this.GetComponent<BattleCtrl>();
    }
	/// <summary>
	/// The test enemies are appended after any enemies already in the list, so they spawn last.
	/// </summary>
	void Start () {
        StartPrologue();
        AddTestEnemies();
	}

    void Update()
    {
        switch (state)
        {
            case State.PrologueText:
                PrologueTextEffect();
                break;
            case State.ProloguePic:
                PrologueFillEffect();
                break;
            case State.Battle:
                Battle();
                break;
            case State.Victory:
                break;
        }
    }

    /// <summary>
    /// Instantiates the prologue prefab under prologueParent, or under this object when none is
    /// set, and routes its click to BtnClick by message name, so renaming BtnClick breaks the link.
    /// Without a prefab the state goes straight to Battle.
    /// </summary>
    public void StartPrologue()
    {
        if (prologuePre != null)
        {
            if (prologueParent == null) { prologueParent = gameObject; }
            GameObject g = KMTools.AddGameObj(prologueParent, prologuePre, true);
            labPrologue = g.GetComponentInChildren<UILabel>();
            sprPrologue = g.GetComponentInChildren<UIFilledSprite>();

            UIButtonMessage btn = g.AddComponent<UIButtonMessage>();
            btn.target = gameObject;
            btn.functionName = "BtnClick";
        }
        else
        {
            state = State.Battle;
        }
    }

    /// <summary>
    /// isStartTxt is true while a line is on screen, textEffect is that line's TypewriterEffect,
    /// and txtListIndex points at the next line to show.
    /// </summary>
    bool isStartTxt;
    TypewriterEffect textEffect;
    int txtListIndex;

    /// <summary>
    /// Each line takes two steps. When no line is active and a click has arrived, the next line
    /// starts with a fresh TypewriterEffect; btnClickContinue starts true, so the first line needs
    /// no click. While the line types, a click destroys the effect and shows the full line at once.
    /// After the last line the label is destroyed and the state moves on.
    /// </summary>
    public void PrologueTextEffect()
    {
        if (labPrologue != null)
        {
            if (!isStartTxt)
            {
                if (btnClickContinue)
                {
                    if (txtListIndex > txtPrologue.Count - 1)
                    {
                        GameObject.Destroy(labPrologue);
                        state = State.ProloguePic;
                        return;
                    }
                    labPrologue.enabled = false;
                    btnClickContinue = false;
                    isStartTxt = true;
                    labPrologue.text = txtPrologue[txtListIndex];
                    txtListIndex++;
                    textEffect = labPrologue.gameObject.AddComponent<TypewriterEffect>();
                    labPrologue.enabled = true;
                }
            }
            else
            {
                // A destroyed component compares equal to null in Unity, so this catches the skip
                // below as well as any removal of the effect elsewhere.
                if (textEffect == null)
                {
                    isStartTxt = false;
                }
                else
                {
                    if (btnClickContinue)
                    {
                        btnClickContinue = false;
                        textEffect.enabled = false;
                        GameObject.Destroy(textEffect);
                        labPrologue.text = txtPrologue[txtListIndex - 1];
                    }
                }
            }
        }
        else
        {
            state = State.ProloguePic;
        }
    }

    /// <summary>
    /// The fill drops by 0.005 per frame, so a full sprite empties in 200 frames, about 3.3 s at 60
    /// frames per second; then the sprite's parent object is destroyed.
    /// </summary>
    public void PrologueFillEffect()
    {
        if(sprPrologue!=null)
        {
            sprPrologue.fillAmount -= 0.005f;

            if(sprPrologue.fillAmount<=0)
            {
                GameObject.Destroy(sprPrologue.transform.parent.gameObject);
                state = State.Battle;
            }
        }else
        {
            state = State.Battle;
        }
    }

    public void BtnClick()
    {
        btnClickContinue = true;
    }

    int enemyIndex = 0;

    /// <summary>
    /// Spawns one enemy per frame at the origin until enemyCountMax have been created. When the
    /// list runs out, the state becomes Victory whether or not enemies are still alive. At the cap
    /// it waits until EnemyCtrl has no enemies, then doubles the cap: with 4, enemies 0 to 3 spawn,
    /// and once they are all gone the cap becomes 8 and enemies 4 to 7 follow.
    /// </summary>
    public void Battle()
    {
        if (enemyIndex < enemyCountMax)
        {
            if (enemyIndex > (enemyList.Count - 1))
            {
                state = State.Victory;
                return;
            }
            CreateEnemy(enemyList[enemyIndex]);
            enemyIndex++;

           
        }else
        {
            if (EnemyCtrl.self.enemys.Count==0)
            {
                enemyCountMax += enemyCountMax;
            }
        }
    }

    void CreateEnemy(StatEnemy s)
    {
        EnemyCtrl.self.CreateEnemy(s, Vector3.zero);
    }

    void AddTestEnemies()
    {
        StatEnemy[] testEnemies = ReadFileTool.AddressToClasses<StatEnemy>("data/battleTest");
        for (int i = 0; i < testEnemies.Length; i++)
        {
            enemyList.Add(testEnemies[i]);
        }
    }
}
