/*
 * Builds the tower side of a battle: TowerCtrl with its prefabs, four bases placed around the
 * hero's start, nine tower prefabs with their projectiles, and one clickable icon per tower in a
 * UI grid. The local helpers Base, Proj, PotionPre and NewTower build the pieces. The projectiles
 * are made first so they can be passed into NewTower. The icon loop links each icon back to its
 * prefab by parsing the prefab's name into StrKeyForTower, so the icons come out in the order of
 * the prefabs array.
 */
using UnityEngine;

// The towers' part of a battle scene: TowerCtrl, the level's tower bases, the icon bar with an
// icon per tower and a tower prefab per key with its projectile.
public static partial class Scenes
{
    static partial void AddTowerParts(_Level_Base level, GameObject uiRoot)
    {
        static TowerBase Base(GameObject go)
        {
            // This is used for both the TowerBase prefab and the four scene bases, so all of them
            // get the same layer, the same 2 by 0.5 by 2 box and a TowerBase component.
            go.layer = LayerMask.NameToLayer("TowerBase");
            go.AddComponent<BoxCollider>().size = new Vector3(2, 0.5f, 2);
            go.AddComponent<MeshRenderer>();
            return go.AddComponent<TowerBase>();
        }
        static P Proj<P>(string name, float speed, float radius, float destoryTime) where P : Projectile
            => ProjPrefab<P>(LifeBodyType.Tower, name, speed, radius, destoryTime);
        static PotionFormWitchStaff PotionPre(string name, PotionType type)
        {
            // Each potion gets layer Potion, a sphere collider of radius 0.5 and its PotionType.
            // The witch staff keeps one prefab for HP and one for MP.
            GameObject go = Prefab(name);
            go.layer = LayerMask.NameToLayer("Potion");
            go.AddComponent<SphereCollider>().radius = 0.5f;
            PotionFormWitchStaff p = go.AddComponent<PotionFormWitchStaff>();
            p.pType = type;
            return p;
        }
        // The tower: collider on layer Tower, a model with its clips, the fire point, HUDPos and the HUD.
        static T NewTower<T>(StrKeyForTower key, Projectile pro) where T : Tower
        {
            // The GameObject name comes from key.ToString(). The icon loop parses that name back
            // with Enum.Parse, which throws if the two ever differ.
            GameObject go = Prefab(key.ToString());
            go.layer = LayerMask.NameToLayer("Tower");
            CapsuleCollider col = go.AddComponent<CapsuleCollider>();
            col.center = new Vector3(0, 1, 0);
            col.height = 2;
            go.AddComponent<AudioSource>();
            GameObject model = Child(go, "model", Vector3.zero);
            model.AddComponent<MeshRenderer>();
            Animation anim = model.AddComponent<Animation>();
            anim.AddClip("idle", 1f);
            anim.AddClip("attack", 0.5f);
            anim.AddClip("dead", 1f);
            Child(go, "HUDPos", new Vector3(0, 3, 0));
            T t = go.AddComponent<T>();
            t.firePoint = Child(go, "firePoint", new Vector3(0, 1.5f, 0.5f)).transform;
            t.child = model;
            t.projectilePre = pro;
            model.AddComponent<TowerAnim>().target = t;
            go.AddComponent<TowerHUD>();
            return t;
        }

        TowerCtrl ctrl = new GameObject("TowerCtrl").AddComponent<TowerCtrl>();
        ctrl.lackMPTowerSprPre = Prefab("LackMP");
        ctrl.lackMPTowerSprPre.AddComponent<UISprite>().spriteName = "lackMP";
        ctrl.towerBasePre = Base(Prefab("TowerBase"));

        // Four bases in front of the hero's start, where the enemies come at the hero.
        Vector3 start = level.charStartPos.position;
        // level.charStartPos must be set, or the line above throws. With the start at (0, 0, 0),
        // the bases land at (4, 0, 3), (4, 0, -3), (10, 0, 5) and (10, 0, -5). Each is made at the
        // local origin under the level as TowerBase1 to TowerBase4 and then moved in world space.
        Vector3[] offsets = { new Vector3(4, 0, 3), new Vector3(4, 0, -3), new Vector3(10, 0, 5), new Vector3(10, 0, -5) };
        for (int i = 0; i < offsets.Length; i++)
            Base(Child(level.gameObject, "TowerBase" + (i + 1), Vector3.zero)).transform.position = start + offsets[i];

        // A prefab per key, with its tower class and projectile.
        ProParabolic shell = Proj<ProParabolic>("ProParabolic", 10, 2, 0.3f);
        shell.effectHitPre = Prefab("effMortarHit");
        P_T_FireDragon fire = Proj<P_T_FireDragon>("P_T_FireDragon", 0, 1, 1.2f);
        fire.repeatRate = 0.3f;
        fire.canInvokeTime = 1;
        fire.colliderParent = Child(fire.gameObject, "colliders", Vector3.zero).transform;
        // The fire dragon's three colliders, c1 to c3, sit 1.2 apart along z, at 1.2, 2.4 and 3.6.
        for (int i = 1; i <= 3; i++)
            Child(fire.colliderParent.gameObject, "c" + i, new Vector3(0, 0, i * 1.2f));
        ProjectileT0004 chaos = Proj<ProjectileT0004>("ProjectileT0004", 0, 0.1f, 3);
        chaos.rDouble = 4;
        // The witch staff is built before the array because it needs a second fire point and the
        // potion prefabs. It has no projectile, and neither does the Giant Rook.
        T_WitchStaff staff = NewTower<T_WitchStaff>(StrKeyForTower.T0108_WitchStaff, null);
        staff.firePoint2 = Child(staff.gameObject, "firePoint2", new Vector3(-0.8f, 1.5f, 0.5f)).transform;
        staff.potionHPPre = PotionPre("PotionHP", PotionType.HP);
        staff.potionMPPre = PotionPre("PotionMP", PotionType.MP);
        // Tower0009 serves both T0106_ToyHouse and T0109_PowderKag, and plain Tower serves four
        // keys. Only the projectile passed in sets these towers apart.
        Tower[] prefabs = {
            NewTower<Tower>(StrKeyForTower.T0102_BolaAxe, Proj<ProjectileT0001>("ProjectileT0001", 12, 0.6f, 2)),
            NewTower<T_Mortar>(StrKeyForTower.T0103_Mortar, shell),
            NewTower<Tower>(StrKeyForTower.T0104_FireDragon, fire),
            NewTower<Tower>(StrKeyForTower.T0105_TelsaTower, Proj<ProjectileT0008>("ProjectileT0008", 15, 0.6f, 2)),
            NewTower<Tower0009>(StrKeyForTower.T0106_ToyHouse, Proj<ProjectileT0009>("ProjectileT0009", 0, 4, 1)),
            NewTower<T_Denfence>(StrKeyForTower.T0107_GiantRook, null),
            staff,
            NewTower<Tower0009>(StrKeyForTower.T0109_PowderKag, chaos),
            NewTower<Tower>(StrKeyForTower.T0110_IceTower, Proj<ProjectileT0003>("ProjectileT0003", 12, 0.6f, 2)),
        };

        // The icon bar: one icon per tower, named after its key, in a grid of 2.5 wide cells.
        GameObject bar = Child(uiRoot, "TowerBar", new Vector3(-6, 0, -16));
        ctrl.selectSpr = Child(bar, "SelectSpr", Vector3.zero).transform;
        ctrl.selectSpr.gameObject.AddComponent<UISprite>().spriteName = "select";
        ctrl.iconGrid = Child(bar, "Icons", Vector3.zero).AddComponent<UIGrid>();
        ctrl.iconGrid.cellWidth = 2.5f;
        System.Collections.Generic.List<TowerIcon> icons = new System.Collections.Generic.List<TowerIcon>();
        foreach (Tower prefab in prefabs)
        {
            // For T0103_Mortar, prefab.name parses back to StrKeyForTower.T0103_Mortar. The same
            // name becomes the icon object's name and its sprite name.
            StrKeyForTower key = (StrKeyForTower)System.Enum.Parse(typeof(StrKeyForTower), prefab.name);
            GameObject go = Child(ctrl.iconGrid.gameObject, prefab.name, Vector3.zero);
            go.layer = LayerMask.NameToLayer("GUI");
            go.AddComponent<BoxCollider>().size = new Vector3(2, 0.5f, 2);
            go.AddComponent<UISprite>().spriteName = prefab.name;
            Child(go, "Fill", Vector3.zero).AddComponent<UIFilledSprite>().spriteName = "fill";
            TowerIcon icon = go.AddComponent<TowerIcon>();
            icon.key = key;
            icon.towerPrefab = prefab;
            icons.Add(icon);
        }
        // ctrl.icons keeps the order of the prefabs array, T0102 to T0110.
        ctrl.icons = icons.ToArray();
    }
}
