using UnityEngine;

// The scene "BattleTest", the one BattleCtrl belongs to: the battle controllers (GameCtrl already
// in battle, as no level schedule starts it), a ground with the hero's start, the enemy, hero and
// tower parts of the battle scenes, the HUD, the prologue prefab (a label and a picture that
// drains, with a collider for the click) and BattleCtrl with its lines. Enemies come from
// data/battleTest and spawn at the centre.
public static partial class Scenes
{
    static partial void BuildBattleTestScene()
    {
        GameObject ctrl = new GameObject("GameCtrl");
        GameCtrl gameCtrl = ctrl.AddComponent<GameCtrl>();
        gameCtrl.isBattle = true;

        GameObject lv = new GameObject("Level");
        _Level_Base level = lv.AddComponent<_Level_Base>();
        level.charStartPos = Obj(lv, "CharStartPos").transform;
        level.charStartPos.position = new Vector3(-12, 0, 0);
        GameObject ground = Obj(lv, "Ground");
        ground.layer = LayerMask.NameToLayer("Ground");
        ground.transform.position = new Vector3(0, -0.5f, 0);
        ground.AddComponent<BoxCollider>().size = new Vector3(80, 1, 50);
        ground.AddComponent<Ground>();

        EnemyCtrl enemyCtrl = new GameObject("EnemyCtrl").AddComponent<EnemyCtrl>();
        LootCtrl lootCtrl = new GameObject("LootCtrl").AddComponent<LootCtrl>();
        new GameObject("EffectCtrl").AddComponent<EffectCtrl>();
        new GameObject("ProjectileCtrl").AddComponent<ProjectileCtrl>();
        GameObject assets = new GameObject("AttributeAssets");
        assets.AddComponent<AttributeAssets>();
        Obj(assets, "AssFire").AddComponent<AssFire>().fireAssetsPre = BlankPrefab("effFire");
        Obj(assets, "AssIce").AddComponent<AssIce>().iceAssetsPre = BlankPrefab("effIce");
        Obj(assets, "AssPoison").AddComponent<AssPoison>().poiAssetsPre = BlankPrefab("effPoison");
        Obj(assets, "AssQuicke").AddComponent<AssQuicke>().quiAssetsPre = BlankPrefab("effQuicken");
        Obj(assets, "AssVertigo").AddComponent<AssVertigo>().verAssetsPre = BlankPrefab("effVertigo");
        Obj(assets, "AssElectrical").AddComponent<AssElectrical>().eleAssetsPre = BlankPrefab("effElectrical");
        Obj(assets, "AssRecover").AddComponent<AssRecover>().recoverPrefab = BlankPrefab("effRecover");
        Obj(assets, "AssChaos").AddComponent<AssChaos>().chaosAssetsPre = BlankPrefab("effChaos");

        GameObject ui = new GameObject("UI");
        ui.layer = LayerMask.NameToLayer("GUI");
        GameObject guiObj = Obj(ui, "GUICtrl");
        GUICtrl gui = guiObj.AddComponent<GUICtrl>();
        gui.labCopper = Label(ui, "LabCopper", "0");
        gui.labEXP = Label(ui, "LabEXP", "0");
        gui.labKills = Label(ui, "LabKills", "0/0");
        gui.deathPanel = Obj(ui, "PanelDeath", false);
        Label(gui.deathPanel, "LabDeath", "You fell");
        Button(gui.deathPanel, "BtnRevive", guiObj, "BtnRevive");

        // The prologue: clicked as a whole; the picture is a child, so its parent is the prologue.
        GameObject prologue = BlankPrefab("Prologue");
        prologue.layer = ui.layer;
        prologue.AddComponent<BoxCollider>().size = new Vector3(40, 1, 30);
        Label(prologue, "LabPrologue");
        Obj(prologue, "SprPrologue").AddComponent<UIFilledSprite>().spriteName = "prologue";

        BattleCtrl battle = Obj(ui, "BattleCtrl").AddComponent<BattleCtrl>();
        battle.prologueParent = ui;
        battle.prologuePre = prologue;
        battle.txtPrologue.Add("Long ago the dead rose from the old battlefield.");
        battle.txtPrologue.Add("One swordsman stood between them and the last village.");
        battle.txtPrologue.Add("Hold the field. They are coming.");

        AddEnemyParts(enemyCtrl, lootCtrl);
        AddHeroParts(gameCtrl);
        gameCtrl.character.transform.rotation = Quaternion.LookRotation(Vector3.right); // facing the field
        AddTowerParts(level, ui);
    }
}
