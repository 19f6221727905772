/*
 * Plays the menu through clicks on named objects: level select, where each level unlocks from
 * saved wins, the difficulty buttons, starting a level, and the equipment slots. Win writes a won
 * level straight into the save through GM, and Restart rebuilds the world on the same save file.
 * That lets a test check what a later run of the program reads back. Assertions read
 * LevelSelectCtrl.self, DifficultyCtrl.self, EquipCtrl.self and GM's saved data.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The menu: level select with difficulty locks, starting a level, the equipment.
public class MenuTests
{
    static GameObject Obj(string name) => Commands.Find(name);

    /// <summary>The program again on the same save: a fresh world, GM read anew, the Menu built.</summary>
    internal static void Restart()
    {
        // World.Reset replaces the PlayerPrefs store, so the save file path is kept and set again;
        // without this the restarted menu would read an empty save.
        string path = PlayerPrefs.FilePath;
        World.Reset();
        PlayerPrefs.FilePath = path;
        Scenes.Start("Menu");
        EngineHost.Step();
    }

    static void Win(string level, Difficulty d)
    {
        GM.currentSceneName = level;
        GM.difficulty = d;
        // The score is stored for GM.currentSceneName at GM.difficulty, so both must be set first;
        // SavePlayerData then writes it to the save.
        GM.SaveLevelScore(1000);
        GM.SavePlayerData();
    }

    [Fact]
    public void LevelOpensAfterTheOneBeforeIsWonAndStartLoadsItWithTheChosenDifficulty()
    {
        World.Load("Menu");
        EngineHost.Step();
        Commands.Click(Obj("Level_1_2"));
        // Clicking a locked level leaves the selection empty.
        Assert.Null(LevelSelectCtrl.self.level);
        Commands.Click(Obj("Level_1_1"));
        Assert.Equal("Level_1_1", LevelSelectCtrl.self.level.levelName);
        Commands.Click(Obj("BtnNormal"));
        // Normal stays locked until the level has been won on Easy, so the choice remains Easy.
        Assert.Equal(Difficulty.Easy, DifficultyCtrl.self.current);

        Win("Level_1_1", Difficulty.Easy);
        Restart();
        Commands.Click(Obj("Level_1_2"));
        Assert.Equal("Level_1_2", LevelSelectCtrl.self.level.levelName);
        Commands.Click(Obj("Level_1_1"));
        Commands.Click(Obj("BtnHard"));
        // An Easy win opens Normal but not Hard, so the Hard click is refused.
        Assert.Equal(Difficulty.Easy, DifficultyCtrl.self.current);
        Commands.Click(Obj("BtnNormal"));
        Commands.Click(Obj("BtnStart"));
        EngineHost.Run(1);
        Assert.Equal("Level_1_1", Application.loadedLevelName);
        Assert.Equal(Difficulty.Normal, GM.difficulty);
    }

    [Fact]
    public void FirstLevelOfAChapterOpensAfterTheLastOfTheChapterBefore()
    {
        World.Load("Menu");
        // Winning Level_1_4 is not enough for chapter 2; only Level_1_5, the last of chapter 1,
        // unlocks Level_2_1.
        Win("Level_1_4", Difficulty.Easy);
        Restart();
        Commands.Click(Obj("Level_2_1"));
        Assert.Null(LevelSelectCtrl.self.level);
        Win("Level_1_5", Difficulty.Hard);
        Restart();
        Commands.Click(Obj("Level_2_1"));
        Assert.Equal("Level_2_1", LevelSelectCtrl.self.level.levelName);
    }

    [Fact]
    public void CreatedGearIsSavedAndShownAgainAfterARestart()
    {
        World.Load("Menu");
        EngineHost.Step();
        Assert.Equal("weapon01", EquipCtrl.self.charWeapon.props.name);
        EquipCtrl.self.CreateEquip(EquipCtrl.self.charRing, "ring01", 1);
        EquipCtrl.self.CreateEquip(EquipCtrl.self.charWeapon, "weapon02", 1);
        Restart();
        EngineHost.Run(0.5f);
        Assert.Equal("ring01", EquipCtrl.self.charRing.props.name);
        Assert.Equal("ring01", GM.GetEquipped(EquipType.Ring).strKey);
        Assert.Equal("weapon02", EquipCtrl.self.charWeapon.props.name);
        // The hand holds exactly one child model, and its name starts with the saved weapon's key.
        Assert.StartsWith("weapon02", Assert.Single(MenuChar.self.weaponPos.transform.Cast<Transform>()).name); // its model in the hand
    }

    [Fact]
    public void GearDroppedOnASlotOfAnotherTypeLeavesBothAsTheyWere()
    {
        World.Load("Menu");
        EngineHost.Step();
        EquipSlot weapon = EquipCtrl.self.charWeapon, ring = EquipCtrl.self.charRing;
        Equip r = EquipCtrl.self.CreateEquip(ring, "ring01", 1);
        Props w = weapon.props;
        Commands.DragOnto(weapon.gameObject, ring.gameObject);
        Assert.Same(w, weapon.props);
        Assert.Same(r, ring.props);
        // The dragged weapon returns to its resting spot in the slot, (0, 0, -0.5), and neither
        // saved record changes.
        Assert.Equal(new Vector3(0, 0, -0.5f), w.transform.localPosition);
        Assert.Equal("weapon01", GM.GetEquipped(EquipType.Weapon).strKey);
        Assert.Equal("ring01", GM.GetEquipped(EquipType.Ring).strKey);
    }
}
