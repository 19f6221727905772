/*
 * Holds the prefab lists for enemies and bosses and spawns them by string key, adding every
 * spawned unit to the list of enemies on the map. On Normal and Hard the stat object is
 * strengthened after the enemy or boss is built from it, and a regular enemy may also spawn a
 * strengthened copy at the same spot. The static self reference is set in Awake, so other code can
 * reach this controller.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 敌人控制类
/// </summary>
public class EnemyCtrl : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it is null before this component has woken.
    /// </summary>
    public static EnemyCtrl self;
    
    public List<Enemy> allEnemyPre = new List<Enemy>();//所有怪物的预设
    public List<Boss> allBossPre = new List<Boss>();//所有boss的预设

    public List<Enemy> enemys = new List<Enemy>();//当前在地图上的怪

    void Awake()
    {
        self = GetComponent<EnemyCtrl>();
    }   
    /// <summary>
    /// 根据属性寻找素材库的怪物显示
    /// </summary>
    public Enemy FindEnemyPreByStat(string strKey)
    {
        for (int i = 0; i < allEnemyPre.Count; i++)
        {
            if (allEnemyPre[i].strKey == strKey)
            {
                return allEnemyPre[i];
            }
        }
        return null;
    }
    /// <summary>
    /// 创建怪
    /// </summary>
    public Enemy CreateEnemy(StatEnemy s, Vector3 pos)
    {
        Enemy enemyPre = FindEnemyPreByStat(s.strKey);
        if (enemyPre != null)
        {
            // The new enemy is parented under this controller's object.
            Enemy e = KMTools.AddChild<Enemy>(gameObject, enemyPre, true, false);
            e.transform.position = pos;
            e.Init(s, GameCtrl.self.level);
            // The Hard and Normal branches both strengthen the stats but use different arguments
            // for the copy chance: 30 on Hard and 60 on Normal.
            if (GM.difficulty == Difficulty.Hard)
            {
                StatStrengthen(s);

                if (KMTools.OddsByInt(30))
                {
                    CopyEnemy(e,pos);
                }
            }
            else if (GM.difficulty == Difficulty.Normal)
            {
                StatStrengthen(s);
                if (KMTools.OddsByInt(60))
                {
                    CopyEnemy(e,pos);
                }
            }
             
            // Only the original is added here, because CopyEnemy adds its own copy to the list.
            enemys.Add(e);
            return e;
        }
        return null;
    }
    /// <summary>
    /// 根据key，找boss预设
    /// </summary>
    protected Boss FindBossByStrKey(string strkey)
    {
        foreach (Boss b in allBossPre)
        {
            if (b.strKey == strkey)
            {
                return b;
            }
        }
        return null;
    }
    /// <summary>
    /// 生成Boss
    /// </summary>
    public Boss CreateBoss(StatEnemy s,Vector3 pos)
    {
        Boss bossPre = FindBossByStrKey(s.strKey);
        if (bossPre != null)
        {
            Boss boss  = KMTools.AddChild<Boss>(gameObject, bossPre, true, false);
            boss.transform.position = pos;
            // Bosses are initialised without the game level, unlike regular enemies.
            boss.Init(s);
            if (GM.difficulty == Difficulty.Hard)
            {
                StatStrengthen(s);
            }
            else if (GM.difficulty == Difficulty.Normal)
            {
                StatStrengthen(s);
            }
            enemys.Add(boss);
            return boss;
        }
        // The key is unknown: no boss.
        return null;
    }
    /// <summary>
    /// 敌人属性强化
    /// </summary>
    public void StatStrengthen(StatEnemy s)
    {
            // Any difficulty other than Normal or Hard leaves s unchanged. On Normal, ATK 100
            // becomes 105, HP 100 becomes 110 and EXP 7 becomes CeilToInt(8.4) = 9.
            if (GM.difficulty == Difficulty.Normal)
            {
                s.ATK += s.ATK / 20;
                s.HP += s.HP / 10;
                s.maxHP = s.HP;
                s.hitRecover += s.hitRecover / 6f;
                s.moveSpeed += s.moveSpeed / 10f;

                s.EXP = Mathf.CeilToInt(s.EXP * 1.2f);
                s.copper = Mathf.CeilToInt(s.copper * 1.2f);

                // More hits are needed between staggers, because this count refills the stagger
                // counter.
                s.underAttackCount += 2;
            }
            else if (GM.difficulty == Difficulty.Hard)
            {
                // On Hard, ATK 150 becomes 160, HP 100 becomes 120 and hitRecover 1.0 becomes 1.5.
                s.ATK += s.ATK / 15;
                s.HP += s.HP / 5;
                s.maxHP = s.HP;
                s.hitRecover += s.hitRecover / 2f;
                s.moveSpeed += s.moveSpeed / 8f;

                s.EXP = Mathf.CeilToInt(s.EXP * 1.4f);
                s.copper = Mathf.CeilToInt(s.copper * 1.4f);
                s.underAttackCount += 4;
            }
    }
    /// <summary>
    /// 复制parent
    /// </summary>
    protected virtual void CopyEnemy(Enemy baseEnemy,Vector3 pos)
    {
        Enemy ce = KMTools.AddChild<Enemy>(gameObject, baseEnemy, true, false);
        // The copy gets its own stat object taken from the source enemy, and that object is
        // strengthened after Init.
        StatEnemy es = baseEnemy.stat.Copy();
        ce.Init(es, GameCtrl.self.level);
        StatStrengthen(es);

        ce.transform.position = pos;
        enemys.Add(ce);
        // Copies are added to the GUI enemy count here, because they do not come through the
        // normal spawn count.
        GUICtrl.self.enemyAmount++;
    } 
}
