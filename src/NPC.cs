using UnityEngine;

public class NPC : MonoBehaviour
{
    public string NPCName;

    public void InitNPC() { throw new System.NotImplementedException("Prologue and test battle (BattleCtrl), NPCs, and the small helpers"); }
    public bool IsMove() { throw new System.NotImplementedException("Prologue and test battle (BattleCtrl), NPCs, and the small helpers"); }
    public void DestoryThis() { throw new System.NotImplementedException("Prologue and test battle (BattleCtrl), NPCs, and the small helpers"); }
}
