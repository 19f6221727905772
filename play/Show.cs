/*
 * Prints a text snapshot of the running scene: time, hero, live enemies, enabled towers, active
 * loot, active labels with text, filled equipment slots and the purse. The hero and enemy parts
 * are skipped when GameCtrl or EnemyCtrl is absent, so the same call also works in the menu.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// What `show` prints: the hero, the enemies, the towers, the loot, the labels, the equipment slots and the purse.
public static class Show
{
    /// <summary>
    /// Prints only x and z, with one decimal and the invariant culture. A position of (3.04, 1,
    /// -2.5) prints as (3.0, -2.5).
    /// </summary>
    static string V(Vector3 p) { return string.Format(CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0})", p.x, p.z); }

    public static void Print()
    {
        Console.WriteLine("scene " + Application.loadedLevelName + "  time " + Time.time.ToString("0.0", CultureInfo.InvariantCulture));
        if (GameCtrl.self && GameCtrl.self.character)
        {
            CharPlayer c = GameCtrl.self.character;
            Console.WriteLine("hero HP " + c.stat.HP + "/" + c.stat.maxHP + "  MP " + c.stat.MP + "/" + c.stat.maxMP + "  at " + V(c.transform.position) + "  " + c.state);
        }
        if (EnemyCtrl.self)
        {
            // Destroyed enemies still in the list test false, so they are dropped before counting.
            var alive = EnemyCtrl.self.enemys.Where(e => e).ToList();
            Console.WriteLine("enemies alive " + alive.Count);
            foreach (Enemy e in alive)
                Console.WriteLine("  " + e.strKey + " HP " + e.baseStat.HP + "/" + e.baseStat.maxHP + " at " + V(e.transform.position));
        }
        // Towers are listed only while their component is enabled.
        foreach (Tower t in EngineHost.SceneObjects.Select(o => o.GetComponent<Tower>()).Where(t => t && t.enabled))
            Console.WriteLine("tower " + t.name + " HP " + t.baseStat.HP + " at " + V(t.transform.position));
        foreach (CollectItem c in EngineHost.SceneObjects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<CollectItem>()).Where(c => c))
            Console.WriteLine("loot " + c.GetType().Name + " at " + V(c.transform.position));
        foreach (UILabel l in EngineHost.SceneObjects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<UILabel>()).Where(l => l && !string.IsNullOrEmpty(l.text)))
            Console.WriteLine("label " + l.name + ": " + l.text);
        foreach (PropsSlot p in EngineHost.SceneObjects.Select(o => o.GetComponent<PropsSlot>()).Where(p => p && p.props))
            Console.WriteLine("slot " + p.name + ": " + p.props.stat.strKey);
        Console.WriteLine("purse copper " + GM.copperCount + "  EXP " + GM.pointCount + "  gold " + GM.goldCount);
    }
}
