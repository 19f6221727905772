/*
 * Assembles the Menu scene under a UI Root on layer GUI. Level buttons are made chapter by
 * chapter, and each is told which level must be won before it. The difficulty panel is built with
 * three checkbox buttons and then hidden. The equipment slots and their sounds go on EquipCtrl,
 * and the hero panel shares EquipCtrl's weapon slot. The achievements and shop parts come last,
 * under the same root.
 */
using UnityEngine;

// The Menu scene: MenuCtrl, the chapters and their level buttons, the level-select and difficulty
// panel, the equipment slots and hero panel, PropsCtrl, SoundCtrl, DEVTEST, then the achievements
// and shop parts.
public static partial class Scenes
{
    static partial void BuildMenuScene()
    {
        GameObject uiRoot = new GameObject("UI Root");
        uiRoot.layer = LayerMask.NameToLayer("GUI");
        MenuCtrl menuCtrl = new GameObject("MenuCtrl").AddComponent<MenuCtrl>();

        GameObject atlas = Prefab("PropsAtlas");
        new GameObject("PropsCtrl").AddComponent<PropsCtrl>().propsAtlasPrefab = atlas.AddComponent<UIAtlas>();
        new GameObject("SoundCtrl").AddComponent<SoundCtrl>();

        // Level select: the chapters, and the difficulty panel shown once a level is chosen.
        GameObject select = Obj(uiRoot, "LevelSelect");
        GameObject tips = Label(select, "Tips", "Choose a level").gameObject;
        // Each level opens once the one before is won; the tutorial 1-0 and the first level 1-1 are open.
        menuCtrl.AllBigLevels = new BigLevel[6];
        // before carries the previous level's name across chapters, so Level_2_1 waits on
        // Level_1_5.
        string before = "";
        for (int c = 1; c <= 6; c++)
        {
            BigLevel big = Obj(select, "Chapter" + c).AddComponent<BigLevel>();
            // Chapter 1 has six levels numbered 0 to 5, and the other chapters have five numbered
            // 1 to 5. That gives Level_1_0 to Level_1_5, then Level_2_1 to Level_6_5: 31 buttons
            // in all.
            big.levels = new BtnLevelSelect[c == 1 ? 6 : 5];
            for (int i = 0; i < big.levels.Length; i++)
            {
                int n = c == 1 ? i : i + 1;
                BtnLevelSelect b = MenuButton(big.gameObject, "Level_" + c + "_" + n, null, null).AddComponent<BtnLevelSelect>();
                b.levelName = b.name;
                // For example, Level_1_2 gets Level_1_1 as its previous level.
                b.preLevelName = n <= 1 && c == 1 ? "" : before;
                before = b.levelName;
                b.objLock = Obj(b.gameObject, "Lock");
                b.objLock.AddComponent<UISprite>().spriteName = "lock";
                b.objNum = Label(b.gameObject, "Lab_" + c + "_" + n, c + "-" + n).gameObject;
                big.levels[i] = b;
            }
            menuCtrl.AllBigLevels[c - 1] = big;
        }

        DifficultyCtrl difficultyCtrl = Obj(uiRoot, "DifficultyCtrl").AddComponent<DifficultyCtrl>();
        difficultyCtrl.loadScene = difficultyCtrl.gameObject.AddComponent<LoadScene>();
        GameObject panel = Obj(select, "PanelDifficulty");
        LevelSelectCtrl lsc = select.AddComponent<LevelSelectCtrl>();
        lsc.panelDifficulty = panel;
        lsc.txtLevel = Label(panel, "TxtLevel", "");
        lsc.tweenEvent = select.AddComponent<UIButtonTween>();
        lsc.tweenEvent.tweenTarget = panel;
        lsc.hideObjs = new[] { tips };
        string[] names = { "Easy", "Normal", "Hard" };
        // Only Normal and Hard have locks. Easy becomes the starting checkbox and is skipped, so d
        // - 1 puts Normal at index 0 and Hard at 1, and (Difficulty)d maps 1 to Normal and 2 to
        // Hard.
        lsc.lockLevels = new DifficultyLock[2];
        for (int d = 0; d < 3; d++)
        {
            GameObject btn = MenuButton(panel, "Btn" + names[d], difficultyCtrl.gameObject, "Btn" + names[d]);
            btn.AddComponent<UILabel>().text = names[d];
            UICheckbox box = btn.AddComponent<UICheckbox>();
            box.radioButtonRoot = panel.transform;
            if (d == 0)
            {
                lsc.startCheckBox = box;
                continue;
            }
            DifficultyLock dl = btn.AddComponent<DifficultyLock>();
            dl.difficulty = (Difficulty)d;
            dl.objLock = Label(btn, "Lock" + names[d], "locked").gameObject;
            lsc.lockLevels[d - 1] = dl;
        }
        MenuButton(panel, "BtnStart", difficultyCtrl.gameObject, "BtnStart").AddComponent<UILabel>().text = "Start";
        // The panel is hidden only after its buttons and labels exist, so it starts closed with
        // all its parts in place.
        panel.SetActive(false);

        // Equipment: six slots, the sounds of putting gear on, and the hero panel.
        EquipCtrl equipCtrl = Obj(uiRoot, "Equip").AddComponent<EquipCtrl>();
        // Slot reads equipCtrl, so it is a capturing local function. The slot's name comes from
        // the enum, for example SlotWeapon. The armor slot uses EquipType.Cloth.
        EquipSlot Slot(EquipType t)
        {
            EquipSlot s = MenuButton(equipCtrl.gameObject, "Slot" + t, null, null).AddComponent<EquipSlot>();
            s.eType = t;
            return s;
        }
        equipCtrl.charWeapon = Slot(EquipType.Weapon);
        equipCtrl.charArmor = Slot(EquipType.Cloth);
        equipCtrl.charHelmet = Slot(EquipType.Helmet);
        equipCtrl.charNecklace = Slot(EquipType.Necklace);
        equipCtrl.charBoot = Slot(EquipType.Boot);
        equipCtrl.charRing = Slot(EquipType.Ring);
        equipCtrl.s_Weapon_Equip = new AudioClip("s_Weapon_Equip", 0.5f);
        equipCtrl.s_Cloth_Equip = new AudioClip("s_Cloth_Equip", 0.5f);
        equipCtrl.s_Helmet_Equip = new AudioClip("s_Helmet_Equip", 0.5f);
        equipCtrl.s_Necklace_Equip = new AudioClip("s_Necklace_Equip", 0.5f);
        equipCtrl.s_Boot_Equip = new AudioClip("s_Boot_Equip", 0.5f);
        equipCtrl.s_Ring_Equip = new AudioClip("s_Ring_Equip", 0.5f);

        GameObject hero = Obj(uiRoot, "HeroPanel");
        MenuChar menuChar = hero.AddComponent<MenuChar>();
        menuChar.labHP = Label(hero, "HP", "");
        menuChar.labMP = Label(hero, "MP", "");
        menuChar.labATK = Label(hero, "ATK", "");
        menuChar.labDEF = Label(hero, "DEF", "");
        menuChar.labHitRecover = Label(hero, "HitRecover", "");
        menuChar.labForce = Label(hero, "Force", "");
        menuChar.labMoveSpeed = Label(hero, "MoveSpeed", "");
        menuChar.labMPRecover = Label(hero, "MPRecover", "");
        // The hero panel shares EquipCtrl's weapon slot object rather than building its own.
        menuChar.slotWeapon = equipCtrl.charWeapon;
        menuChar.weaponPos = Obj(hero, "WeaponPos");
        // The menu uses bare weapon models; the battle adds a WeaponTrail to each one.
        menuChar.weaponsPre = new[] { WeaponModel("weapon01"), WeaponModel("weapon02") };

        new GameObject("DEVTEST").AddComponent<DEVTEST>();

        AddAchievementParts(uiRoot);
        AddShopParts(menuCtrl, uiRoot);
    }
}
