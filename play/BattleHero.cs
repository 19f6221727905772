/*
 * Builds the player's side of a battle. CharCtrl gets two weapon models and the revive effect,
 * GameCtrl gets the tap marker, and a Hero object is assembled with a controller, audio, an
 * animated model, a weapon point and CharPlayer. The hero is handed to GameCtrl.character only
 * after all its parts are wired, and that is the reference show reads.
 */
using UnityEngine;

// The hero's part of a battle scene: CharCtrl with the weapons and the revive effect, the tap
// marker prefab and the hero at the level's start.
public static partial class Scenes
{
    static partial void AddHeroParts(GameCtrl gameCtrl)
    {
        // The weapons of data/equipStat; the trail's height is the reach.
        static GameObject Weapon(string name, float reach)
        {
            GameObject go = WeaponModel(name);
            go.AddComponent<WeaponTrail>().height = reach;
            return go;
        }

        CharCtrl charCtrl = new GameObject("CharCtrl").AddComponent<CharCtrl>();
        charCtrl.weaponsPre = new[] { Weapon("weapon01", 1.2f), Weapon("weapon02", 1.4f) };
        charCtrl.effRevivePre = Prefab("effRevive");

        GameObject arrow = Prefab("Arrow");
        arrow.AddComponent<MeshRenderer>();
        gameCtrl.arrowPre = arrow.AddComponent<Arrow>();

        GameObject hero = new GameObject("Hero");
        hero.layer = LayerMask.NameToLayer("Player");
        // Without a level or a start point, the hero keeps the new object's origin position. The
        // towers part does not make this check.
        _Level_Base level = Object.FindObjectOfType<_Level_Base>();
        if (level && level.charStartPos)
            hero.transform.position = level.charStartPos.position;
        CharacterController cc = hero.AddComponent<CharacterController>();
        cc.center = new Vector3(0, 1, 0);
        hero.AddComponent<AudioSource>();
        Child(hero, "HUDPos", new Vector3(0, 2.5f, 0));
        GameObject model = Child(hero, "model", Vector3.zero);
        Animation anim = model.AddComponent<Animation>();
        // The hero has its own clip lengths: attacks take 0.8 against an enemy's 1, and only the
        // hero has a reborn clip.
        anim.AddClip("idle", 2f);
        anim.AddClip("walk", 1f);
        anim.AddClip("run", 0.8f);
        for (int i = 1; i <= 6; i++)
            anim.AddClip("attack0" + i, 0.8f);
        anim.AddClip("underAttack", 0.5f);
        anim.AddClip("dead", 1.5f);
        anim.AddClip("reborn", 2f);
        GameObject weaponPoint = Child(hero, "weaponPoint", new Vector3(0.3f, 1, 0));
        Child(hero, "CharExplosion", new Vector3(0, 1, 0)).AddComponent<CharExplosion>();

        CharPlayer player = hero.AddComponent<CharPlayer>();
        player.weaponPoint = weaponPoint;
        player.weaponArcPrefab = Prefab("weaponArc");
        player.effectUnderAttack = Prefab("effUnderAttack");
        player.audioAttack = new[] { new AudioClip("attack1", 0.3f), new AudioClip("attack2", 0.3f) };
        player.audioWalk = new AudioClip("walk", 0.5f);
        player.audioRun = new AudioClip("run", 0.4f);
        // The enemy animation driver is reused for the player by pointing it at CharPlayer.
        model.AddComponent<EnemyAnim>().target = player;
        // The MP bar is asked for here, so the hero is the user of HUDCtrl's MPBarPre.
        hero.AddComponent<CharacterHUD>().isAddMPBar = true;
        gameCtrl.character = player;
    }
}
