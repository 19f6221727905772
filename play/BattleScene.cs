using UnityEngine;

// A battle scene "Level_X_Y": the controllers, the level object with its spawn points, hero start
// and ground, a spike trap in a few levels, the effect holders, the HUD and its panels (tutorial,
// death, score, game end); then the enemy, hero and tower parts.
public static partial class Scenes
{
    // Levels that hold a spike trap, with its quality.
    static readonly (string level, TrapQuality quality)[] trapLevels =
        { ("2_3", TrapQuality.Normal), ("3_2", TrapQuality.High), ("4_4", TrapQuality.Normal), ("5_3", TrapQuality.High), ("6_1", TrapQuality.Super) };

    static readonly Vector3[] spawnPoints =
        { new Vector3(32, 0, 12), new Vector3(32, 0, -12), new Vector3(32, 0, 0), new Vector3(20, 0, 18), new Vector3(20, 0, -18) };

    static UIButtonTween Tween(GameObject parent, string name, GameObject target)
    {
        UIButtonTween t = Obj(parent, "Tween" + name).AddComponent<UIButtonTween>();
        t.tweenTarget = target;
        return t;
    }

    static GameObject Button(GameObject parent, string name, GameObject target, string functionName)
    {
        UIButtonMessage m = Obj(parent, name).AddComponent<UIButtonMessage>();
        m.target = target;
        m.functionName = functionName;
        return m.gameObject;
    }

    /// <summary>The ground under y = 0, on layer Ground.</summary>
    static void AddGround(GameObject lv)
    {
        GameObject ground = Obj(lv, "Ground");
        ground.layer = LayerMask.NameToLayer("Ground");
        ground.transform.position = new Vector3(0, -0.5f, 0);
        ground.AddComponent<BoxCollider>().size = new Vector3(80, 1, 50);
        ground.AddComponent<Ground>();
    }

    /// <summary>What every battle scene holds after its level: EnemyCtrl, LootCtrl, EffectCtrl,
    /// ProjectileCtrl, AttributeAssets with its effect holders, and the UI root with GUICtrl, the
    /// purse and kill labels and the death panel. A level also gets GUICtrl's scene loader and the
    /// tutorial panel (BattleTest has neither).</summary>
    static (EnemyCtrl enemyCtrl, LootCtrl lootCtrl, GameObject ui, GUICtrl gui) AddBattleBase(bool level)
    {
        EnemyCtrl enemyCtrl = new GameObject("EnemyCtrl").AddComponent<EnemyCtrl>();
        LootCtrl lootCtrl = new GameObject("LootCtrl").AddComponent<LootCtrl>();
        new GameObject("EffectCtrl").AddComponent<EffectCtrl>();
        new GameObject("ProjectileCtrl").AddComponent<ProjectileCtrl>();
        GameObject assets = new GameObject("AttributeAssets");
        assets.AddComponent<AttributeAssets>();
        Obj(assets, "AssFire").AddComponent<AssFire>().fireAssetsPre = Prefab("effFire");
        Obj(assets, "AssIce").AddComponent<AssIce>().iceAssetsPre = Prefab("effIce");
        Obj(assets, "AssPoison").AddComponent<AssPoison>().poiAssetsPre = Prefab("effPoison");
        Obj(assets, "AssQuicke").AddComponent<AssQuicke>().quiAssetsPre = Prefab("effQuicken");
        Obj(assets, "AssVertigo").AddComponent<AssVertigo>().verAssetsPre = Prefab("effVertigo");
        Obj(assets, "AssElectrical").AddComponent<AssElectrical>().eleAssetsPre = Prefab("effElectrical");
        Obj(assets, "AssRecover").AddComponent<AssRecover>().recoverPrefab = Prefab("effRecover");
        Obj(assets, "AssChaos").AddComponent<AssChaos>().chaosAssetsPre = Prefab("effChaos");

        // The HUD: GUICtrl, the purse and kill labels, the panels.
        GameObject ui = new GameObject("UI");
        ui.layer = LayerMask.NameToLayer("GUI");
        GameObject guiObj = Obj(ui, "GUICtrl");
        GUICtrl gui = guiObj.AddComponent<GUICtrl>();
        if (level)
            gui.loadScene = guiObj.AddComponent<LoadScene>();
        gui.labCopper = Label(ui, "LabCopper", "0");
        gui.labEXP = Label(ui, "LabEXP", "0");
        gui.labKills = Label(ui, "LabKills", "0/0");
        if (level)
        {
            gui.tutorialPanel = Obj(ui, "PanelTutorial", false);
            Label(gui.tutorialPanel, "LabTutorial", "Tap the ground to walk, tap an enemy to attack, drag a tower onto a base");
        }
        gui.deathPanel = Obj(ui, "PanelDeath", false);
        Label(gui.deathPanel, "LabDeath", "You fell");
        Button(gui.deathPanel, "BtnRevive", guiObj, "BtnRevive");
        return (enemyCtrl, lootCtrl, ui, gui);
    }

    static partial void BuildLevelScene(string name)
    {
        string xy = name.Substring(name.LastIndexOf("l") + 2); // "1_1"
        int chapter = xy[0] - '0', n = xy[2] - '0';
        int index = chapter == 1 ? n : 6 + (chapter - 2) * 5 + n - 1; // 0 … 30
        int trap = System.Array.FindIndex(trapLevels, t => t.level == xy);

        GameObject ctrl = new GameObject("GameCtrl");
        GameCtrl gameCtrl = ctrl.AddComponent<GameCtrl>();
        gameCtrl.level = new StatLevel
        {
            level = "InitLevel_" + xy, ATK = 2 * index, DEF = index, HP = 10 * index,
            trapATK = trap < 0 ? 0 : 20 + 2 * index,
        };
        ctrl.AddComponent<ActionBase>();

        // The level: spawn points on the right, hero start on the left, the ground under y = 0.
        GameObject lv = new GameObject("_Level_" + xy);
        _Level_Base level = (_Level_Base)lv.AddComponent(typeof(GameCtrl).Assembly.GetType("_Level_" + xy));
        level.charStartPos = Obj(lv, "CharStartPos").transform;
        level.charStartPos.position = new Vector3(-20, 0, 0);
        level.charStartPos.rotation = Quaternion.LookRotation(Vector3.right); // facing the spawn points
        for (int i = 0; i < 3 + (chapter - 1) / 2; i++)
        {
            Transform p = Obj(lv, "EnemyCreatePos" + (i + 1)).transform;
            p.position = spawnPoints[i];
            level.enemyCreatePos.Add(p);
        }
        AddGround(lv);
        if (trap >= 0)
        {
            GameObject t = Obj(lv, "SpikeTrap");
            t.transform.position = new Vector3(6, 0, 4);
            t.AddComponent<Animation>().AddClip("attack", 1f);
            SpikeTrap spike = t.AddComponent<SpikeTrap>();
            spike.quality = trapLevels[trap].quality;
            spike.attackPoint = Child(t, "AttackPoint", Vector3.zero).transform;
        }

        // The controllers, the effect holders, the HUD and its panels.
        var (enemyCtrl, lootCtrl, ui, gui) = AddBattleBase(true);
        GameObject guiObj = gui.gameObject;
        gui.gameEndPanel = Obj(ui, "PanelGameEnd", false);
        Label(gui.gameEndPanel, "LabGameEnd", "The End");

        // The score panel, shown at the win; ScoreCtrl counts the time before it.
        ScoreCtrl score = Obj(ui, "ScoreCtrl").AddComponent<ScoreCtrl>();
        GameObject panel = gui.scorePanel = Obj(ui, "PanelScore", false);
        score.labKills = Label(panel, "LabScoreKills");
        score.labTime = Label(panel, "LabScoreTime");
        score.labTotalScore = Label(panel, "LabTotalScore");
        score.labHighestScore = Label(panel, "LabHighestScore");
        score.labLevelCopper = Label(panel, "LabLevelCopper");
        score.labLevelExp = Label(panel, "LabLevelExp");
        score.labCopper = Label(panel, "LabPurseCopper");
        score.labEXP = Label(panel, "LabPurseEXP");
        score.activeObjs = new[] { Button(panel, "BtnMenu", guiObj, "BtnMenu") };
        GameObject loot = Obj(panel, "PanelLoot", false);
        Label(loot, "LabLoot", "Level cleared");
        score.tweenLootPanel = Tween(panel, "LootPanel", loot);
        score.boxParent = Obj(loot, "Boxes", false);
        score.tweenBox01 = Tween(panel, "Box01", Obj(score.boxParent, "Box01", false));
        score.tweenBox02 = Tween(panel, "Box02", Obj(score.boxParent, "Box02", false));
        score.tweenBox03 = Tween(panel, "Box03", Obj(score.boxParent, "Box03", false));
        score.tweenBox04 = Tween(panel, "Box04", Obj(score.boxParent, "Box04", false));
        score.grpLabKey = Obj(loot, "GrpLabKey");
        score.boxsParent = Obj(panel, "BoxsParent");

        AddEnemyParts(enemyCtrl, lootCtrl);
        AddHeroParts(gameCtrl);
        AddTowerParts(level, ui);
    }
}
