/*
 * Builds every prefab the enemy side of a battle needs and hands each one to EnemyCtrl, LootCtrl,
 * HUDCtrl or AssBossATKTip. Local helpers do the repeated work: Stat fills a StatEnemy, BossStat
 * derives boss stats from it, Proj makes enemy-side projectiles, and Unit assembles a whole enemy
 * from a stat, a size and an optional projectile. The projectiles are made before the units
 * because several are shared, so one prefab can serve more than one enemy or boss. Level enemies
 * end up in allEnemyPre, and level bosses end up in allBossPre only.
 */
using UnityEngine;

// The enemies' part of a battle scene: HUDRoot and HUDCtrl with the HUD prefabs, the loot
// prefabs, the boss attack markers (AssBossATKTip) and a prefab per enemy and boss key.
//
// Keys of the classes no level key uses (rows of data/battleTest name them):
//   E_Enemy, E_NormalZombie02, E_Spider, E_BaguaTreeMonster,
//   B_Boss, B_BossMaster, B_BossSpiderSiren, B_BossWestMan, B_BossGiantSpider.
// These bosses are in allEnemyPre as well, since BattleCtrl spawns through CreateEnemy.
public static partial class Scenes
{
    static partial void AddEnemyParts(EnemyCtrl enemyCtrl, LootCtrl lootCtrl)
    {
        // Makes one child per position, named name1, name2 and so on, and returns their transforms
        // in the same order. With no positions the array is empty. For the red rock, four
        // positions give point1 to point4 along z, from 1 to 5.5.
        static Transform[] Points(GameObject parent, string name, params Vector3[] pos)
        {
            Transform[] t = new Transform[pos.Length];
            for (int i = 0; i < pos.Length; i++)
                t[i] = Child(parent, name + (i + 1), pos[i]).transform;
            return t;
        }
        // Every projectile built here is tagged LifeBodyType.Enemy. The towers part has its own
        // Proj, which tags its projectiles LifeBodyType.Tower.
        static P Proj<P>(string name, float speed, float radius, float destoryTime) where P : Projectile
            => ProjPrefab<P>(LifeBodyType.Enemy, name, speed, radius, destoryTime);
        // HP ATK DEF moveSpeed ATKRange ATKInterval copper EXP; the rest alike for all (the level
        // raises ATK, DEF, HP by its own times pctATK, pctDEF, pctHP percent).
        static StatEnemy Stat(int HP, int ATK, int DEF, float speed, float range, float interval, int copper, int EXP)
        {
            // HP and maxHP get the same value, so each unit starts at full health. E_OrcWarrior's
            // Stat(40, 8, 1, 3, 2, 1.5f, 6, 5) gives 40 HP, 8 ATK, 1 DEF, speed 3, reach 2, an
            // attack every 1.5, 6 copper and 5 EXP.
            return new StatEnemy
            {
                HP = HP, maxHP = HP, ATK = ATK, DEF = DEF, moveSpeed = speed, ATKRange = range, ATKInterval = interval,
                copper = copper, EXP = EXP, pctCopper = 80, lookRange = 60, hitRecover = 0.3f, underAttackCount = 2,
                pctATK = 15, pctDEF = 10, pctHP = 25,
            };
        }
        // The unit: collider on layer Enemy, nav agent, rigidbody, model with clips, HUDPos, HUD; a
        // fire point and projectile when given one.
        static T Unit<T>(string key, StatEnemy s, float size, Projectile pro = null) where T : Enemy
        {
            GameObject go = Prefab(key);
            go.layer = LayerMask.NameToLayer("Enemy");
            // Everything scales with size. At size 1 the capsule is centred at height 1 with
            // radius 0.5 and height 2, HUDPos sits at 2.5 and the fire point at (0, 1, 1). A boss
            // at size 2 doubles all of these: centre 2, radius 1, height 4, HUDPos 5, fire point
            // (0, 2, 2).
            CapsuleCollider col = go.AddComponent<CapsuleCollider>();
            col.center = new Vector3(0, size, 0);
            col.radius = 0.5f * size;
            col.height = 2 * size;
            go.AddComponent<NavMeshAgent>();
            go.AddComponent<Rigidbody>().useGravity = false;
            Child(go, "HUDPos", new Vector3(0, 2.5f * size, 0));
            GameObject model = Child(go, "model", Vector3.zero);
            Animation anim = model.AddComponent<Animation>();
            foreach (string c in new[] { "idle", "walk", "run", "attack_idle" })
                anim.AddClip(c, 1f);
            for (int i = 1; i <= 6; i++)
                anim.AddClip("attack0" + i, 1f);
            anim.AddClip("underAttack", 0.5f);
            anim.AddClip("dead", 1.5f);
            // The key is written to both the unit and its StatEnemy. Stat returns a new object on
            // every call, so each unit gets a stat of its own.
            T e = go.AddComponent<T>();
            e.strKey = key;
            e.stat = s;
            s.strKey = key;
            e.radius = size;
            // A fire point is always made, even for melee units. projectilePre stays null when no
            // projectile is passed.
            e.firePoint = Child(go, "firePoint", new Vector3(0, size, size)).transform;
            e.projectilePre = pro;
            // EnemyAnim on the model gets the unit as its target. The hero part reuses the same
            // class for the player.
            model.AddComponent<EnemyAnim>().target = e;
            go.AddComponent<EnemyHUD>();
            return e;
        }

        // HUD: the root, and HUDCtrl's follower, name, damage text, bars and speech bubble.
        new GameObject("HUDRoot").AddComponent<HUDRoot>();
        // Each HUD prefab gets the component HUDCtrl keeps, plus any child it needs: the follower
        // gets a grid child, the name and speech prefabs get a label child, and the two bars get a
        // UISlider each.
        HUDCtrl hud = new GameObject("HUDCtrl").AddComponent<HUDCtrl>();
        GameObject follow = Prefab("hud");
        hud.followPre = follow.AddComponent<FollowChar>();
        hud.followPre.grid = Child(follow, "grid", Vector3.zero).AddComponent<UIGrid>();
        hud.txtNamePre = Prefab("txtName");
        Child(hud.txtNamePre, "LabName", Vector3.zero).AddComponent<UILabel>();
        hud.txtHUDPre = Prefab("txtHUD").AddComponent<TxtHUD>();
        hud.txtHUDPre.mText = hud.txtHUDPre.gameObject.AddComponent<HUDText>();
        hud.HPBarPre = Prefab("HPBar");
        hud.HPBarPre.AddComponent<UISlider>();
        hud.MPBarPre = Prefab("MPBar");
        hud.MPBarPre.AddComponent<UISlider>();
        hud.speakPre = Prefab("speak");
        Child(hud.speakPre, "LabSpeak", Vector3.zero).AddComponent<UILabel>();

        // Loot, on layer Loot with a collider for the tap.
        GameObject copper = Prefab("Copper");
        // Copper and the box key are built the same way: layer Loot, a sphere collider of radius
        // 0.6, then the loot component whose reference LootCtrl keeps.
        copper.layer = LayerMask.NameToLayer("Loot");
        copper.AddComponent<SphereCollider>().radius = 0.6f;
        lootCtrl.copperPrefab = copper.AddComponent<Copper>();
        GameObject key = Prefab("BoxKey");
        key.layer = LayerMask.NameToLayer("Loot");
        key.AddComponent<SphereCollider>().radius = 0.6f;
        lootCtrl.boxKeyPrefab = key.AddComponent<BoxKey>();

        new GameObject("AssBossATKTip").AddComponent<AssBossATKTip>().assBossAttackPointPre = Prefab("bossATKPoint");

        // Projectiles.
        ProjectileEnemy shot = Proj<ProjectileEnemy>("ProjectileEnemy", 10, 0.6f, 3);
        // fog is also the spider siren's projPre02, so a change to it reaches both users. Its
        // attack point sits 1.5 ahead of it.
        ProjectileZombieFog fog = Proj<ProjectileZombieFog>("ProjectileZombieFog", 0, 2.5f, 5);
        fog.attackPoint = Child(fog.gameObject, "attackPoint", new Vector3(0, 0, 1.5f)).transform;
        ProjBossSpiderSiren01 poison = Proj<ProjBossSpiderSiren01>("ProjBossSpiderSiren01", 0, 1.5f, 3);
        P_B_RedRock rock = Proj<P_B_RedRock>("P_B_RedRock", 0, 1f, 2);
        // The rock's four hit points are spaced 1.5 apart along its forward axis, at 1, 2.5, 4 and
        // 5.5.
        rock.colliders = Points(rock.gameObject, "point", new Vector3(0, 0, 1), new Vector3(0, 0, 2.5f), new Vector3(0, 0, 4), new Vector3(0, 0, 5.5f));
        P_B_SpineLord spine = Proj<P_B_SpineLord>("P_B_SpineLord", 6, 0.8f, 3);
        // statTime, ATK and frequency are set once on the prefab, so every spine B_SpineLord fires
        // carries them. This ATK of 5 belongs to the projectile, not to the boss, whose ATK is 24.
        spine.statTime = 4;
        spine.ATK = 5;
        spine.frequency = 1;
        ProjFollowCreate follower = Proj<ProjFollowCreate>("ProjFollowCreate", 3, 0.5f, 6);
        // shot is shared by three users: it is E_Spiritist's projectile, BossMaster's
        // projectilePre and the payload this follower fires.
        follower.projPre = shot;

        // The level keys.
        enemyCtrl.allEnemyPre.Add(Unit<EnemyArmyStrong02>("E_OrcWarrior", Stat(40, 8, 1, 3, 2, 1.5f, 6, 5), 1));
        enemyCtrl.allEnemyPre.Add(Unit<EnemyNormalZombie>("E_Skull", Stat(35, 6, 0, 3, 2, 1.5f, 4, 4), 1));
        // E_OrcLancer and E_Spiritist have reach 8 and 9 and carry projectiles. The melee units
        // reach only 2 to 2.5.
        enemyCtrl.allEnemyPre.Add(Unit<EnemyArmyNormal02>("E_OrcLancer", Stat(35, 6, 1, 3, 8, 2, 6, 6), 1,
            Proj<ProjectileArmyNormal>("ProjectileArmyNormal", 10, 0.6f, 3)));
        enemyCtrl.allEnemyPre.Add(Unit<EnemyRanged>("E_Spiritist", Stat(35, 10, 0, 3, 9, 2.5f, 8, 8), 1, shot));
        // Sizes above 1 enlarge the whole unit: E_MediumMonster at 1.2 has capsule radius 0.6 and
        // HUDPos at 3.
        enemyCtrl.allEnemyPre.Add(Unit<EnemyFogZombie02>("E_MediumMonster", Stat(60, 6, 2, 2, 4, 4, 10, 10), 1.2f, fog));
        enemyCtrl.allEnemyPre.Add(Unit<EnemyGiantSpider>("E_OneEyeGiant", Stat(100, 14, 3, 1.8f, 2.5f, 2, 15, 15), 1.5f));
        enemyCtrl.allEnemyPre.Add(Unit<EnemyCateranThin>("E_GreenGoblin", Stat(35, 7, 1, 3, 2, 1.2f, 6, 6), 1));

        // Every boss moves at 1.5 and drops 60 copper and 50 EXP. Only underAttackCount (6 against
        // 2) and pctCopper (100 against 80) differ from Stat. B_StoneStatue's BossStat(500, 20, 4,
        // 3, 3) means 500 HP, 20 ATK, 4 DEF, reach 3 and an attack every 3.
        static StatEnemy BossStat(int HP, int ATK, int DEF, float range, float interval)
        {
            StatEnemy s = Stat(HP, ATK, DEF, 1.5f, range, interval, 60, 50);
            s.underAttackCount = 6;
            s.pctCopper = 100;
            return s;
        }
        B_StoneStatue statue = Unit<B_StoneStatue>("B_StoneStatue", BossStat(500, 20, 4, 3, 3), 2);
        statue.ATKEffectPre = Prefab("effStoneStatueATK");
        // The statue's attack effect point sits 2 ahead of its origin.
        statue.ATKEctPoint = Child(statue.gameObject, "ATKEctPoint", new Vector3(0, 0, 2)).transform;
        B_RedRock redRock = Unit<B_RedRock>("B_RedRock", BossStat(700, 22, 5, 5, 3), 2, rock);
        redRock.proPos = Child(redRock.gameObject, "proPos", new Vector3(0, 0, 1));
        B_SpineLord spineLord = Unit<B_SpineLord>("B_SpineLord", BossStat(800, 24, 5, 6, 3), 2, spine);
        spineLord.proPos = Child(spineLord.gameObject, "proPos", new Vector3(0, 0.5f, 1));
        BossEmperor emperor = Unit<BossEmperor>("B_AncientHellFire", BossStat(1000, 25, 6, 8, 4), 2,
            Proj<ProjBossEmperor01>("ProjBossEmperor01", 0, 1.5f, 1));
        // Five fire points: three in an arc in front at z 3 to 4, and two further out at z 7. They
        // are kept as a List.
        emperor.firePoints01 = new System.Collections.Generic.List<Transform>(Points(emperor.gameObject, "firePoint01_",
            new Vector3(-3, 0, 3), new Vector3(0, 0, 4), new Vector3(3, 0, 3), new Vector3(-2, 0, 7), new Vector3(2, 0, 7)));
        Points(emperor.firePoint.gameObject, "p", new Vector3(4, 0, 0), new Vector3(-4, 0, 0), new Vector3(0, 0, 4), new Vector3(0, 0, -4));
        // The emperor's third projectile is follower, which in turn fires shot.
        emperor.projPre03 = follower;
        // These level bosses go into allBossPre only, not allEnemyPre. B_CanniballPlant is built
        // inline because nothing else is set on it.
        foreach (Boss b in new Boss[] { statue, Unit<B_CanniballPlant>("B_CanniballPlant", BossStat(600, 22, 4, 3, 3), 2), redRock, spineLord, emperor })
            enemyCtrl.allBossPre.Add(b);

        // The classes no level key uses.
        enemyCtrl.allEnemyPre.Add(Unit<Enemy>("E_Enemy", Stat(35, 6, 0, 2, 2, 1.5f, 4, 4), 1));
        enemyCtrl.allEnemyPre.Add(Unit<EnemyNormalZombie02>("E_NormalZombie02", Stat(35, 7, 1, 2, 2, 1.5f, 5, 5), 1));
        enemyCtrl.allEnemyPre.Add(Unit<EnemySpider>("E_Spider", Stat(25, 6, 0, 3, 2, 1.2f, 4, 4), 0.8f));
        enemyCtrl.allEnemyPre.Add(Unit<EnemyBaguaTreeMonster>("E_BaguaTreeMonster", Stat(80, 10, 3, 1.5f, 2.5f, 2, 12, 12), 1.5f));
        // shot serves as the master's projectilePre and projMaster as a second projectile. The
        // attack-03 points fan out across the front, and the attack-04 points sit left, right and
        // behind.
        BossMaster master = Unit<BossMaster>("B_BossMaster", BossStat(800, 22, 5, 8, 4), 2, shot);
        master.projMaster = Proj<ProjBossMaster>("ProjBossMaster", 0, 1.5f, 1);
        master.firePointsByAttack03 = Points(master.gameObject, "firePoint03_", new Vector3(-3, 0, 4), new Vector3(0, 0, 5), new Vector3(3, 0, 4));
        master.firePointsByAttack04 = Points(master.gameObject, "firePoint04_", new Vector3(-4, 0, 0), new Vector3(4, 0, 0), new Vector3(0, 0, -4));
        BossSpiderSiren siren = Unit<BossSpiderSiren>("B_BossSpiderSiren", BossStat(800, 20, 5, 8, 4), 2, poison);
        // This overrides the radius of 2 that Unit set from size. The collider keeps its size-2
        // shape.
        siren.radius = 3;
        siren.firePointsByAttack01 = Points(siren.gameObject, "firePoint01_", new Vector3(-2, 0, 4), new Vector3(2, 0, 4), new Vector3(0, 0, 7));
        siren.projPre02 = fog;
        siren.projPre03 = Proj<ProjectileZombieGeneral>("ProjectileZombieGeneral", 6, 0.6f, 4);
        siren.projPre06 = Proj<ProjBossSpiderSiren06>("ProjBossSpiderSiren06", 0, 3, 1);
        foreach (Boss b in new Boss[] { Unit<Boss>("B_Boss", BossStat(400, 18, 3, 3, 3), 2), master, siren,
            Unit<BossWestMan>("B_BossWestMan", BossStat(700, 20, 4, 8, 3), 2, Proj<ProjectileBossWestMan>("ProjectileBossWestMan", 10, 0.6f, 3)),
            Unit<BossGiantSpider>("B_BossGiantSpider", BossStat(600, 22, 4, 3, 3), 2) })
        {
            enemyCtrl.allEnemyPre.Add(b);
            enemyCtrl.allBossPre.Add(b);
        }
    }
}
