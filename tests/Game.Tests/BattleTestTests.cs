/*
 * Two tests drive the scene by simulated time and clicks and then check the state that results.
 * The first test reads the prologue label after each step. It then clears the field over and over
 * and compares the enemies killed with slices of the data file, taken in file order. The second
 * test builds a one-prefab NPCCtrl by hand and follows one NPC from its spawn to its removal.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The prologue and test battle: BattleCtrl types its lines out, moves on by clicks, drains
// the picture and spawns waves from data/battleTest. NPCs: NPCCtrl makes, finds and
// removes an NPC by name.
public class BattleTestTests
{
    static string Text => Commands.Find("LabPrologue").GetComponent<UILabel>().text;

    /// <summary>
    /// Takes the data rows in file order, so Keys(4, 4) gives the keys of rows 4 to 7.
    /// </summary>
    static string[] Keys(int from, int count) =>
        ReadFileTool.AddressToClasses<StatEnemy>("data/battleTest").Skip(from).Take(count).Select(s => s.strKey).ToArray();

    static string[] KillAll()
    {
        // A copy, so enemies that die and leave the list can't change the loop.
        Enemy[] alive = EnemyCtrl.self.enemys.ToArray();
        // The hit is one more than HP and DEF together, so every enemy dies.
        foreach (Enemy e in alive)
            e.UnderAttackByTrap(e.baseStat.HP + e.baseStat.DEF + 1);
        // The half second lets deaths register and the next wave spawn before the next call.
        EngineHost.Run(0.5f);
        return alive.Select(e => e.strKey).ToArray();
    }

    [Fact]
    public void ThePrologueMovesOnByClicksThenTheWavesFromTheDataGrowAsTheyAreCleared()
    {
        GM.difficulty = Difficulty.Easy;
        World.Load("BattleTest");
        BattleCtrl battle = BattleCtrl.self;
        EngineHost.Run(0.3f);
        string first = battle.txtPrologue[0];
        // After 0.3 seconds only a starting part of the first line is typed.
        Assert.True(Text.Length > 0 && Text.Length < first.Length && first.StartsWith(Text));
        EngineHost.Run(2);
        Assert.Equal(first, Text);
        EngineHost.Run(2);
        Assert.Equal(first, Text); // waits for the click

        Commands.Click(Commands.Find("Prologue"));
        EngineHost.Run(0.3f);
        Assert.NotEqual(battle.txtPrologue[1], Text);
        Commands.Click(Commands.Find("Prologue")); // a click while typing shows the whole line
        EngineHost.Step();
        Assert.Equal(battle.txtPrologue[1], Text);
        EngineHost.Run(2);
        Commands.Click(Commands.Find("Prologue"));
        EngineHost.Run(2);
        Assert.Equal(battle.txtPrologue[2], Text);
        Assert.Empty(EnemyCtrl.self.enemys);

        Commands.Click(Commands.Find("Prologue"));
        EngineHost.Run(2);
        UIFilledSprite picture = Commands.Find("SprPrologue").GetComponent<UIFilledSprite>();
        Assert.Equal(BattleCtrl.State.ProloguePic, battle.state);
        // Two seconds into the picture stage the fill has drained part way but not fully.
        Assert.InRange(picture.fillAmount, 0.2f, 0.8f);
        Assert.Empty(EnemyCtrl.self.enemys);
        EngineHost.Run(2.5f);
        // A destroyed Unity object compares as false.
        Assert.False(picture);
        Assert.Equal(BattleCtrl.State.Battle, battle.state);

        // The cap doubles as the field is cleared: 4, then 4 more, then 8, then the list runs out.
        Assert.Equal(Keys(0, 4), KillAll());
        Assert.Equal(Keys(4, 4), KillAll());
        Assert.Equal(Keys(8, 8), KillAll());
        Assert.Empty(EnemyCtrl.self.enemys);
        Assert.Equal(BattleCtrl.State.Victory, battle.state);
    }

    [Fact]
    public void NPCCtrlCreatesAnNPCByNameFindsItWhileItWalksAndRemovesIt()
    {
        World.Reset();
        GameObject pre = new GameObject("Guide");
        EngineHost.MakePrefab(pre);
        pre.AddComponent<NavMeshAgent>().stoppingDistance = 0.1f;
        NPC npcPre = pre.AddComponent<NPC>();
        npcPre.NPCName = ""; // found by its object name
        npcPre.walkTo = new Vector3(4, 0, 0);
        NPCCtrl ctrl = new GameObject("NPCCtrl").AddComponent<NPCCtrl>();
        ctrl.NPCPre = new[] { npcPre };
        ctrl.allNPC = new System.Collections.Generic.List<NPC>(); // as the inspector holds it

        // No prefab has that name, so nothing is made.
        Assert.Null(ctrl.CreateNPCByName("Smith", Vector3.zero));
        NPC npc = ctrl.CreateNPCByName("Guide", new Vector3(-2, 0, 0));
        Assert.Same(npc, ctrl.FindNPCByName("Guide"));
        Assert.True(ctrl.NPCIsMoving("Guide"));
        EngineHost.Run(2);
        // From x = -2 to x = 4 is 6 units, which takes more than two seconds.
        Assert.True(ctrl.NPCIsMoving("Guide"));
        EngineHost.Run(2);
        Assert.False(ctrl.NPCIsMoving("Guide"));
        // The stop comes within the 0.1 stopping distance, short of 4.
        Assert.InRange(npc.transform.position.x, 3.8f, 4);

        ctrl.RemoveNPC("Guide");
        // The removal takes effect one step later.
        EngineHost.Step();
        Assert.Null(ctrl.FindNPCByName("Guide"));
        Assert.False(npc);
    }
}
