using UnityEngine;

// The achievements list of the Menu scene: LocalAchieveCtrl with its table, the row prefab (name,
// description, rewards, claim button, claimed mark) and the reward label prefabs.
public static partial class Scenes
{
    static partial void AddAchievementParts(GameObject uiRoot)
    {
        LocalAchieveCtrl ctrl = MenuObj(uiRoot, "Achievements").AddComponent<LocalAchieveCtrl>();
        ctrl.tblAchievement = MenuObj(ctrl.gameObject, "TblAchievement").AddComponent<UITable>();

        GameObject row = new GameObject("Ach");
        EngineHost.MakePrefab(row);
        row.layer = uiRoot.layer;
        UIAchievement ach = row.AddComponent<UIAchievement>();
        ach.labName = MenuLabel(row, "Name", "");
        ach.labDesc = MenuLabel(row, "Desc", "");
        ach.grdAward = MenuObj(row, "Awards").AddComponent<UIGrid>();
        ach.btnGet = MenuButton(row, "BtnGet", row, "BtnGet");
        ach.btnGet.AddComponent<UILabel>().text = "Claim";
        ach.objGot = MenuLabel(row, "Got", "Claimed").gameObject;
        ctrl.achPre = ach;

        LabelInGroup Award(string name, string icon)
        {
            GameObject go = new GameObject(name);
            EngineHost.MakePrefab(go);
            go.layer = uiRoot.layer;
            LabelInGroup l = go.AddComponent<LabelInGroup>();
            l.label = go.AddComponent<UILabel>();
            MenuObj(go, "Icon").AddComponent<UISprite>().spriteName = icon;
            return l;
        }
        ctrl.grpCopperPre = Award("AwardCopper", "copper");
        ctrl.grpGoldPre = Award("AwardGold", "gold");
        ctrl.grpEXPPre = Award("AwardEXP", "exp");
    }
}
