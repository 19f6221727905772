/*
 * Builds the Menu scene's achievement list: the controller and its table, a row prefab whose
 * labels, award grid, claim button and claimed mark are linked to UIAchievement, and three award
 * label prefabs for copper, gold and EXP.
 */
using UnityEngine;

// The achievements list of the Menu scene: LocalAchieveCtrl with its table, the row prefab (name,
// description, rewards, claim button, claimed mark) and the reward label prefabs.
public static partial class Scenes
{
    static partial void AddAchievementParts(GameObject uiRoot)
    {
        LocalAchieveCtrl ctrl = Obj(uiRoot, "Achievements").AddComponent<LocalAchieveCtrl>();
        ctrl.tblAchievement = Obj(ctrl.gameObject, "TblAchievement").AddComponent<UITable>();

        GameObject row = Prefab("Ach");
        row.layer = uiRoot.layer;
        UIAchievement ach = row.AddComponent<UIAchievement>();
        ach.labName = Label(row, "Name", "");
        ach.labDesc = Label(row, "Desc", "");
        ach.grdAward = Obj(row, "Awards").AddComponent<UIGrid>();
        ach.btnGet = MenuButton(row, "BtnGet", row, "BtnGet");
        ach.btnGet.AddComponent<UILabel>().text = "Claim";
        ach.objGot = Label(row, "Got", "Claimed").gameObject;
        ctrl.achPre = ach;

        // Award reads uiRoot, so it stays a capturing local function. Each award gets a
        // LabelInGroup over its own UILabel, plus an Icon child with the given sprite.
        LabelInGroup Award(string name, string icon)
        {
            GameObject go = Prefab(name);
            go.layer = uiRoot.layer;
            LabelInGroup l = go.AddComponent<LabelInGroup>();
            l.label = go.AddComponent<UILabel>();
            Obj(go, "Icon").AddComponent<UISprite>().spriteName = icon;
            return l;
        }
        ctrl.grpCopperPre = Award("AwardCopper", "copper");
        ctrl.grpGoldPre = Award("AwardGold", "gold");
        ctrl.grpEXPPre = Award("AwardEXP", "exp");
    }
}
