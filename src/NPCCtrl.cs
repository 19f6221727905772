/*
 * Creates NPCs from named prefabs, and finds, removes or queries NPCs in allNPC by name.
 */
using UnityEngine;
using System.Collections.Generic;

public class NPCCtrl : MonoBehaviour {
	public static NPCCtrl self;
	public NPC[] NPCPre;
	public List<NPC> allNPC;
	
	void Awake(){
		self = this;
	}
	
	/// <summary>
	/// Matches NPCName first; a prefab with an empty NPCName is matched by its GameObject name
	/// instead.
	/// </summary>
	NPC FindNPCPreByName(string name){
		for(int i=0;i<NPCPre.Length;i++){
			if(NPCPre[i].NPCName == name){
				return NPCPre[i];
			}else{
				if( NPCPre[i].NPCName.Length < 1 && NPCPre[i].gameObject.name == name ){
					return NPCPre[i];
				}
			}
		}
		return null;
	}
	
	/// <summary>
	/// Returns null when no prefab matches; otherwise the clone is parented here, initialised, then
	/// placed at pos.
	/// </summary>
	public NPC CreateNPCByName(string name, Vector3 pos){
		NPC npcPre = FindNPCPreByName(name);
		if( npcPre != null ){
			NPC tmp = KMTools.AddChild<NPC>( gameObject,npcPre, true ,false);
			tmp.InitNPC();
			tmp.transform.position = pos;
			return tmp;
		}
		return null;
	}
	
	public NPC FindNPCByName(string name){
		for(int i=0;i<allNPC.Count;i++){
			if(allNPC[i].NPCName == name){
				return allNPC[i];
			}
		}
		return null;
	}
	
	public void RemoveNPC(string name){
		NPC targetNPC = FindNPCByName(name);
		if(targetNPC != null){
			targetNPC.DestoryThis();
		}
	}
	
	public bool NPCIsMoving(string name){
		return FindNPCByName(name).IsMove();
	}
}
