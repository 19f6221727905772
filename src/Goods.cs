/*
 * Consumable item whose stat is linked to gStat before base Init runs.
 */
using UnityEngine;

public class Goods : Props {
	public StatGoods gStat = new StatGoods();
//货物类
	public override PropsType PType(){
		return PropsType.Consumable;
	}
	public override void Init(){
		stat = gStat;
		base.Init();
	}
}
