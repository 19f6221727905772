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
        AddGround(lv);

        var (enemyCtrl, lootCtrl, ui, _) = AddBattleBase(false);

        // The prologue: clicked as a whole; the picture is a child, so its parent is the prologue.
        GameObject prologue = Prefab("Prologue");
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
