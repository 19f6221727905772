/*
 * Builds a battle script for each level as an ordered list of parameterless callbacks that drive
 * the shared ActionBase.Instance. A script places the hero, sets the enemy limit and starts the
 * battle, then queues enemy groups and bosses, waits, unlocks towers and ends with WinEvent. Each
 * InitLevel_X_Y method only allocates a new List<System.Action>, adds anonymous delegates and
 * returns the list, so no ActionBase method runs until a caller invokes the entries. Every
 * delegate reaches the game through the private go property, so ActionBase.Instance and each
 * _Level_X_Y.go value are read when an entry runs, not when the list is built. List position is
 * the only sequencing this code expresses; any pause comes from what the WaitFor methods do when
 * invoked.
 */
using UnityEngine;
using System.Collections.Generic;
#pragma warning disable 219
#pragma warning disable 162
/// <summary>
/// Has only static members and keeps no state, so two calls to the same InitLevel method give two
/// independent lists. Each level is its own hand-written method, and several have identical step
/// sequences. Editing one never changes another, so a balance change meant for a family of levels
/// must be repeated in each copy.
/// </summary>
public class GameLevels
{
	/// <summary>
	/// Tutorial-style opening level: hero placement, an enemy limit of 5, the tutorial panel and
	/// StartBattle, then a timed wait, WaitForKillAll, a second wait and WinEvent. It is the only
	/// level in this class with no AddenemiesToOrderPos, AddenemyToOrderPos, AddBossToRandomPos or
	/// UnlockTower entry, so it yields eight entries, indices 0 to 7.
	/// </summary>
	public static List<System.Action> InitLevel_1_0(){
		// A fresh list is allocated on every call, so the caller owns it outright; inserting,
		// removing or reordering entries in the returned list affects only that run of the level.
		List<System.Action> actions = new List<System.Action>();
		// The trailing two-digit labels are notes only and nothing reads them. An entry's list
		// index is its label minus one, so label 05 sits at index 4, and inserting a step shifts
		// every later index and label. _Level_1_0.go sits inside the delegate body, so it is
		// evaluated when this entry runs. In 1_0 and 1_1 the start point is set before the enemy
		// limit; from InitLevel_1_2 on the two steps are swapped.
		actions.Add(delegate() {go.InitCharStartPoint(_Level_1_0.go);});		//01、特殊动作，（调整主角初始位置）
		// The limit is a literal baked into this delegate and is the only ChangeMaxEnemiesCount
		// entry in the script, so changing it here touches this level alone.
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(5);});		//02、特殊动作，（修改敌人总数）
		// DisplayTutorialPanel appears only in InitLevel_1_0, 1_1 and 1_2, each time after the two
		// setup entries and directly before StartBattle.
		actions.Add(delegate() {go.DisplayTutorialPanel();});		//03、特殊动作，（展示经验条，开启计时）
		// Every level in this class calls StartBattle exactly once, after its setup entries and
		// before its first spawn or wait entry; keeping it there means the setup entries are
		// always invoked first.
		actions.Add(delegate() {go.StartBattle();});		//04、特殊动作，（开始战斗，怪物可以行动）
		// The float literal is passed unchanged to WaitForTime. In this class this is the only
		// wait that precedes a WaitForKillAll with no spawn entry anywhere before it.
		actions.Add(delegate() {go.WaitForTime(6000f);});		//05、特殊等待，（等待 XX 秒）
		// Sits between the two timed waits, so in list order the kill check comes after the first
		// wait and before the short one.
		actions.Add(delegate() {go.WaitForKillAll();});		//06、特殊等待，（等待，直到怪物全灭）
		// The closing 3f wait between the last kill check and the win; 24 of the 26 levels here
		// place this same wait directly after their final WaitForKillAll.
		actions.Add(delegate() {go.WaitForTime(3f);});		//07、特殊等待，（等待 XX 秒）
		// WinEvent is the last entry of every level in this class; in InitLevel_6_5 it directly
		// follows GameEndEvent.
		actions.Add(delegate() {go.WinEvent();});		//08、特殊动作，（关卡胜利，礼包，下一箭头）
		// Nothing has been invoked by this point; the method only hands back the list, so calling
		// InitLevel_1_0 has no effect on the game by itself.
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Re-reads ActionBase.Instance on every access and stores nothing, so each delegate talks to
	/// whichever instance is current at the moment it runs, even one that replaced the instance
	/// after the list was built. No check is made here; whatever Instance holds, null included, is
	/// returned as is.
	/// </summary>
	private static ActionBase go{
		get{
			// Private and static, so it is reachable only inside GameLevels. Every entry of every
			// level goes through this one getter, so pointing all scripts at another object means
			// changing only this line.
			return (ActionBase.Instance);
		}
	}
	
	/// <summary>
	/// First level with enemy spawns: OrcWarrior and Skull groups alternate with WaitForKillAll and
	/// short waits, and the script unlocks T0102_BolaAxe before WinEvent. The integer arguments of
	/// its AddenemiesToOrderPos calls add up to 2+2+2+2+2+4 = 14. There is also one
	/// AddenemyToOrderPos call that takes only a key, while ChangeMaxEnemiesCount receives 5. The
	/// script has 21 entries, indices 0 to 20.
	/// </summary>
	public static List<System.Action> InitLevel_1_1(){
		List<System.Action> actions = new List<System.Action>();
		// The start point here comes from _Level_1_1.go. Each level reads its own _Level_X_Y type,
		// so a method copied to make a new level needs this argument changed as well.
		actions.Add(delegate() {go.InitCharStartPoint(_Level_1_1.go);});		//01、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(5);});		//02、特殊动作，（修改敌人总数）
		// Same tutorial step as in 1_0, placed before StartBattle so the panel entry is invoked
		// ahead of any spawn entry.
		actions.Add(delegate() {go.DisplayTutorialPanel();});		//03、特殊动作，（展示经验条，开启计时）
		actions.Add(delegate() {go.StartBattle();});		//04、特殊动作，（开始战斗，怪物可以行动）
		// The first spawn entry in the class. AddenemiesToOrderPos takes an EnemyStrKey and an
		// integer, while AddenemyToOrderPos at label 17 takes the key alone.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//05、特殊动作，（添加单位到顺序验证）
		// The next group is queued only by the entry after this one, so here successive waves are
		// separated in list order by a kill check rather than by a timer.
		actions.Add(delegate() {go.WaitForKillAll();});		//06、特殊等待，（等待，直到怪物全灭）
		// Same call as label 05. Each Add stores a separate entry, so identical calls in one
		// script mean separate invocations.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//08、特殊等待，（等待 XX 秒）
		// Labels 07 to 09 separate an OrcWarrior group from a Skull group with a 1f wait instead
		// of a kill check.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//10、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//11、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//12、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//13、特殊动作，（添加单位到顺序验证）
		// The longest timed wait in this level. It sits between the last OrcWarrior group and the
		// only Skull group whose argument is 4.
		actions.Add(delegate() {go.WaitForTime(5f);});		//14、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//16、特殊等待，（等待 XX 秒）
		// The only single-key call here; it uses the same E_OrcWarrior key as the groups but
		// passes no integer.
		actions.Add(delegate() {go.AddenemyToOrderPos(EnemyStrKey.E_OrcWarrior);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//18、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//19、特殊等待，（等待 XX 秒）
		// UnlockTower follows the final kill check and wait but precedes WinEvent. Across the
		// class the unlock keys run from T0102 to T0110 in level order, with T0103_Mortar passed a
		// second time in InitLevel_3_1.
		actions.Add(delegate() {go.UnlockTower(StrKeyForTower.T0102_BolaAxe);});		//20、特殊动作，（解锁塔）
		actions.Add(delegate() {go.WinEvent();});		//21、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Sets the enemy limit to 6 before placing the hero, an order every later level keeps, and
	/// still shows the tutorial panel. Waves alternate Skull and OrcWarrior around three kill
	/// checks, and the script unlocks T0103_Mortar. Group arguments sum to 4+4+2+4+3+2 = 19, plus
	/// one single OrcWarrior call, over 21 entries.
	/// </summary>
	public static List<System.Action> InitLevel_1_2(){
		List<System.Action> actions = new List<System.Action>();
		// From this level on, ChangeMaxEnemiesCount is the first entry of every script, ahead of
		// InitCharStartPoint.
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(6);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_1_2.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.DisplayTutorialPanel();});		//03、特殊动作，（展示经验条，开启计时）
		actions.Add(delegate() {go.StartBattle();});		//04、特殊动作，（开始战斗，怪物可以行动）
		// Opens with a Skull group where 1_1 opened with OrcWarrior. The first two group arguments
		// here are 4 and 4, twice the 2 and 2 that 1_1 starts with.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//06、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//08、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//10、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//11、特殊动作，（添加单位到顺序验证）
		// Timed gaps grow from 1f here to 2f at label 14 and 4f at label 16, each between
		// successive groups before the final kill check.
		actions.Add(delegate() {go.WaitForTime(1f);});		//12、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(2f);});		//14、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(4f);});		//16、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemyToOrderPos(EnemyStrKey.E_OrcWarrior);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//18、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//19、特殊等待，（等待 XX 秒）
		// T0103_Mortar is unlocked here; InitLevel_3_1 passes the same key to UnlockTower again.
		actions.Add(delegate() {go.UnlockTower(StrKeyForTower.T0103_Mortar);});		//20、特殊动作，（解锁塔）
		actions.Add(delegate() {go.WinEvent();});		//21、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// First level without the tutorial panel and the first to use E_OrcLancer. Seven groups with
	/// argument 4 (total 28) and one single OrcLancer call are each followed by a 1f wait. Kill
	/// checks come only at labels 10 and 18, and no tower is unlocked, giving 20 entries.
	/// </summary>
	public static List<System.Action> InitLevel_1_3(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(5);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_1_3.go);});		//02、特殊动作，（调整主角初始位置）
		// With no DisplayTutorialPanel entry, StartBattle follows setup directly, the pattern
		// every level after 1_2 uses.
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//05、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//07、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//09、特殊等待，（等待 XX 秒）
		// Preceded by a 1f wait rather than a group. The three groups queued before it are
		// separated only by timed waits and are all covered by this one check.
		actions.Add(delegate() {go.WaitForKillAll();});		//10、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//11、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//12、特殊等待，（等待 XX 秒）
		// E_OrcLancer appears here for the first time in this class.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//14、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//16、特殊等待，（等待 XX 秒）
		// Single-key call for E_OrcLancer, mirroring the single OrcWarrior call that ends the
		// waves of 1_1 and 1_2.
		actions.Add(delegate() {go.AddenemyToOrderPos(EnemyStrKey.E_OrcLancer);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//18、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//19、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//20、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Groups come in back-to-back pairs with no wait between them, so two spawn entries are
	/// invoked one after the other before each kill check. Eight group calls total 7×4+2 = 30
	/// against a limit of 6. There is one mid-level 1f wait and no tower unlock, over 17 entries.
	/// </summary>
	public static List<System.Action> InitLevel_1_4(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(6);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_1_4.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		// Two spawn entries with nothing between them; in list order the Skull group is invoked
		// right after the OrcWarrior group.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//06、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		// The only mid-level timed wait in this level, between the second pair and the
		// OrcLancer/OrcWarrior pair.
		actions.Add(delegate() {go.WaitForTime(1f);});		//09、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//11、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//12、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//13、特殊动作，（添加单位到顺序验证）
		// The last group's argument is 2, the only one below 4 in this level.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//15、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//16、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//17、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// First boss level: after the first kill check it queues B_StoneStatue through
	/// AddBossToRandomPos, then two more groups. It ends by unlocking T0104_FireDragon. The limit
	/// rises to 8, and all nine group calls pass 4, totalling 36 over 22 entries.
	/// </summary>
	public static List<System.Action> InitLevel_1_5(){
		List<System.Action> actions = new List<System.Action>();
		// 8 is the largest limit in chapter 1, whose values run 5, 5, 6, 5, 6, 8; levels from 4_1
		// on use 10.
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(8);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_1_5.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//06、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//09、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//14、特殊等待，（等待 XX 秒）
		// AddBossToRandomPos takes only a key, with no count argument. B_StoneStatue is queued
		// again as the first of five bosses in InitLevel_6_5.
		actions.Add(delegate() {go.AddBossToRandomPos(EnemyStrKey.B_StoneStatue);});		//15、特殊动作，（添加BOSS到随机出口）
		// A 3f gap follows the boss before the last pair of groups, the same length as the closing
		// pre-win wait.
		actions.Add(delegate() {go.WaitForTime(3f);});		//16、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//18、特殊动作，（添加单位到顺序验证）
		// This level has only two kill checks, at labels 11 and 19; this one covers the boss and
		// the groups around it together.
		actions.Add(delegate() {go.WaitForKillAll();});		//19、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//20、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.UnlockTower(StrKeyForTower.T0104_FireDragon);});		//21、特殊动作，（解锁塔）
		actions.Add(delegate() {go.WinEvent();});		//22、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Introduces E_GreenGoblin and E_Spiritist and unlocks T0105_TelsaTower. Group arguments total
	/// 8×4+2+3 = 37 against a limit of 6. There is one mid-level kill check at label 09, over 22
	/// entries.
	/// </summary>
	public static List<System.Action> InitLevel_2_1(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(6);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_2_1.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//06、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//07、特殊动作，（添加单位到顺序验证）
		// E_GreenGoblin appears here for the first time in this class.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//09、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,4);});		//11、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//12、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//15、特殊等待，（等待 XX 秒）
		// First use of E_Spiritist. With argument 2 it is the smaller of the pair at labels 16 and
		// 17; the other is GreenGoblin with 3.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,3);});		//17、特殊动作，（添加单位到顺序验证）
		// A 1f wait directly followed by WaitForKillAll, so the last short gap comes before the
		// final kill check rather than between groups.
		actions.Add(delegate() {go.WaitForTime(1f);});		//18、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WaitForKillAll();});		//19、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//20、特殊等待，（等待 XX 秒）
		// As in every unlocking level, UnlockTower precedes WinEvent. Here it follows the 3f wait,
		// whereas 3_1 and 3_2 unlock before that wait.
		actions.Add(delegate() {go.UnlockTower(StrKeyForTower.T0105_TelsaTower);});		//21、特殊动作，（解锁塔）
		actions.Add(delegate() {go.WinEvent();});		//22、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// All ten group calls pass 4, totalling 40 against a limit of 7. Kill checks come at labels 11
	/// and 19, and the script unlocks T0106_ToyHouse, over 22 entries. Spiritist arrives in a group
	/// of 4, double its first use in 2_1.
	/// </summary>
	public static List<System.Action> InitLevel_2_2(){
		List<System.Action> actions = new List<System.Action>();
		// Limit 7, one above 2_1; the rest of chapter 2 keeps 7.
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(7);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_2_2.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//06、特殊等待，（等待 XX 秒）
		// The Spiritist group stands alone between two 1f waits.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,4);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//08、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//14、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//16、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//17、特殊动作，（添加单位到顺序验证）
		// The last group before the final kill check; OrcWarrior and GreenGoblin are paired here
		// with no wait between them.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//19、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//20、特殊等待，（等待 XX 秒）
		// T0106_ToyHouse is unlocked after the 3f wait and before WinEvent.
		actions.Add(delegate() {go.UnlockTower(StrKeyForTower.T0106_ToyHouse);});		//21、特殊动作，（解锁塔）
		actions.Add(delegate() {go.WinEvent();});		//22、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Introduces E_MediumMonster, ends its waves with a single Skull call and unlocks
	/// T0107_GiantRook. Eleven groups of 4 give 44, plus the single-key call, against a limit of 7.
	/// Kill checks come at labels 11 and 22, over 25 entries.
	/// </summary>
	public static List<System.Action> InitLevel_2_3(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(7);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_2_3.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//06、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//08、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//14、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//16、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,4);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//19、特殊等待，（等待 XX 秒）
		// First use of E_MediumMonster in this class.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,4);});		//20、特殊动作，（添加单位到顺序验证）
		// The single-key Skull call follows the MediumMonster group with no wait between them.
		actions.Add(delegate() {go.AddenemyToOrderPos(EnemyStrKey.E_Skull);});		//21、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//22、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		// The GiantRook key is unlocked after the closing wait, keeping the unlock-then-win order
		// of this chapter.
		actions.Add(delegate() {go.UnlockTower(StrKeyForTower.T0107_GiantRook);});		//24、特殊动作，（解锁塔）
		actions.Add(delegate() {go.WinEvent();});		//25、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// No tower unlock here. Twelve groups of 4 (total 48) plus two single-key calls, OrcLancer and
	/// Skull, each directly after a MediumMonster group. MediumMonster appears in four groups, over
	/// 26 entries.
	/// </summary>
	public static List<System.Action> InitLevel_2_4(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(7);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_2_4.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//04、特殊动作，（添加单位到顺序验证）
		// Opens with MediumMonster next to OrcWarrior, whereas 2_3 used MediumMonster only near
		// its end.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,4);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//06、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,4);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//08、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//14、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//16、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(1f);});		//19、特殊等待，（等待 XX 秒）
		// Four spawn entries run back to back before the kill check: a MediumMonster group, a
		// single OrcLancer, another MediumMonster group and a single Skull.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,4);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemyToOrderPos(EnemyStrKey.E_OrcLancer);});		//21、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,4);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemyToOrderPos(EnemyStrKey.E_Skull);});		//23、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//24、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//26、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Second boss level: B_CanniballPlant is queued after a 3f wait at label 12 and followed by a
	/// 2f wait, and E_OneEyeGiant appears for the first time as a single-key call. Twelve groups of
	/// 4 give 48 against a limit of 7. The script unlocks T0108_WitchStaff, over 25 entries.
	/// </summary>
	public static List<System.Action> InitLevel_2_5(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(7);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_2_5.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//04、特殊动作，（添加单位到顺序验证）
		// Labels 05 and 06 are two identical Skull group calls; each is its own entry, so both are
		// invoked.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//07、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//11、特殊等待，（等待 XX 秒）
		// No kill check sits between the three groups at labels 08 to 10 and this boss entry; only
		// the 3f wait separates them.
		actions.Add(delegate() {go.AddBossToRandomPos(EnemyStrKey.B_CanniballPlant);});		//12、特殊动作，（添加BOSS到随机出口）
		actions.Add(delegate() {go.WaitForTime(2f);});		//13、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,4);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(2f);});		//17、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//19、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,4);});		//20、特殊动作，（添加单位到顺序验证）
		// First use of E_OneEyeGiant, as a single-key call.
		actions.Add(delegate() {go.AddenemyToOrderPos(EnemyStrKey.E_OneEyeGiant);});		//21、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//22、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		// The WitchStaff key is unlocked after the closing wait and before WinEvent.
		actions.Add(delegate() {go.UnlockTower(StrKeyForTower.T0108_WitchStaff);});		//24、特殊动作，（解锁塔）
		actions.Add(delegate() {go.WinEvent();});		//25、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Opens chapter 3 with a limit of 6 and group arguments of 2, 3 and 4 that sum to 55. It is
	/// the only level with two UnlockTower entries: T0109_PowderKag right after the final kill
	/// check, then a 3f wait, then T0103_Mortar. The script has 31 entries.
	/// </summary>
	public static List<System.Action> InitLevel_3_1(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(6);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_3_1.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//04、特殊动作，（添加单位到顺序验证）
		// Timed waits of 3f and 5f stand in for kill checks in the first half; the first
		// WaitForKillAll does not come until label 19.
		actions.Add(delegate() {go.WaitForTime(3f);});		//05、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(5f);});		//09、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//11、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(5f);});		//13、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_GreenGoblin,2);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//19、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//21、特殊动作，（添加单位到顺序验证）
		// OneEyeGiant appears here as a group with argument 4, where 2_5 used a single-key call.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,4);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//26、特殊动作，（添加单位到顺序验证）
		// The final kill check follows the Spiritist group directly, with no wait before it.
		actions.Add(delegate() {go.WaitForKillAll();});		//27、特殊等待，（等待，直到怪物全灭）
		// The unlock is placed before the closing 3f wait, where chapters 1 and 2 put the wait
		// first.
		actions.Add(delegate() {go.UnlockTower(StrKeyForTower.T0109_PowderKag);});		//28、特殊动作，（解锁塔）
		actions.Add(delegate() {go.WaitForTime(3f);});		//29、特殊等待，（等待 XX 秒）
		// Second unlock of this level. It passes the key InitLevel_1_2 already unlocks, so how a
		// second unlock of that key behaves is decided by UnlockTower.
		actions.Add(delegate() {go.UnlockTower(StrKeyForTower.T0103_Mortar);});		//30、特殊动作，（解锁塔）
		actions.Add(delegate() {go.WinEvent();});		//31、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Limit 6, four kill checks at labels 09, 14, 20 and 32, and twenty groups whose arguments sum
	/// to 60. It unlocks T0110_IceTower, the highest-numbered tower key in this class, before the
	/// 3f wait and WinEvent. With 35 entries it is the longest script after 6_5's 37.
	/// </summary>
	public static List<System.Action> InitLevel_3_2(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(6);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_3_2.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(5f);});		//05、特殊等待，（等待 XX 秒）
		// MediumMonster with argument 3, next to Skull 3 and OrcLancer 2; the three groups are
		// queued back to back.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,3);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//09、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//11、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//14、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//19、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//20、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//21、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//23、特殊动作，（添加单位到顺序验证）
		// From label 24 to 28, 3f waits alternate with single groups. Three groups at labels 29 to
		// 31 are then queued together ahead of the last kill check.
		actions.Add(delegate() {go.WaitForTime(3f);});		//24、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//25、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//26、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//27、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//28、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//29、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//30、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//31、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//32、特殊等待，（等待，直到怪物全灭）
		// The IceTower unlock comes before the 3f wait, matching the order used in 3_1.
		actions.Add(delegate() {go.UnlockTower(StrKeyForTower.T0110_IceTower);});		//33、特殊动作，（解锁塔）
		actions.Add(delegate() {go.WaitForTime(3f);});		//34、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//35、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Limit 6, four kill checks, no unlock. From label 14 on only E_OrcWarrior and E_OrcLancer are
	/// queued, with repeated identical calls at labels 15–16, 18–19 and 26–27. Arguments sum to 56
	/// over 31 entries. InitLevel_4_2 and 5_2 differ from this only in the limit (10), the start
	/// point and label 13, where they queue OrcLancer instead of Skull.
	/// </summary>
	public static List<System.Action> InitLevel_3_3(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(6);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_3_3.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//07、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//14、特殊动作，（添加单位到顺序验证）
		// Two identical OrcWarrior calls. Each Add makes a separate entry, so the pair yields two
		// invocations with argument 2.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//17、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//19、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//20、特殊动作，（添加单位到顺序验证）
		// From here to the last kill check, groups are separated by 3f waits instead of kill
		// checks.
		actions.Add(delegate() {go.WaitForTime(3f);});		//21、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,3);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,3);});		//27、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//29、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//30、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//31、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Same step sequence as InitLevel_4_3, 5_3 and 6_2 apart from the start point and the limit,
	/// which is 7 here and 10 there. The four are separate copies, so a change to one does not
	/// reach the others. Four kill checks and nineteen groups summing to 56, with no unlock, over
	/// 31 entries.
	/// </summary>
	public static List<System.Action> InitLevel_3_4(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(7);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_3_4.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//07、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//14、特殊动作，（添加单位到顺序验证）
		// Spiritist and MediumMonster, each with argument 2, join the third wave, making five
		// groups before its kill check.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//17、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//19、特殊动作，（添加单位到顺序验证）
		// A OneEyeGiant group of 2 closes the fourth wave and is followed by the first timed gap
		// of this level.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//21、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//27、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//29、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//30、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//31、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Highest limit of chapter 3, at 9, and the third boss level. It has the same opening waves as
	/// 3_4; at label 22 OrcLancer gets 3 instead of 4, and B_RedRock is queued right after it
	/// before a 3f wait. Arguments sum to 55, with no unlock, over 32 entries. InitLevel_4_5
	/// repeats this sequence with B_SpineLord and a limit of 10.
	/// </summary>
	public static List<System.Action> InitLevel_3_5(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(9);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_3_5.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//07、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//17、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//19、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//21、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,3);});		//22、特殊动作，（添加单位到顺序验证）
		// The boss follows the OrcLancer group with no wait between them, so two spawn entries are
		// invoked back to back.
		actions.Add(delegate() {go.AddBossToRandomPos(EnemyStrKey.B_RedRock);});		//23、特殊动作，（添加BOSS到随机出口）
		actions.Add(delegate() {go.WaitForTime(3f);});		//24、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//25、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//26、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//27、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//29、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//30、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//31、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//32、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// First level with a limit of 10. Its sequence is shared by InitLevel_4_4, 5_1, 5_4, 6_3 and
	/// 6_4. A lone Skull group of 4 and its own kill check come before the 3_4 pattern, giving five
	/// kill checks and arguments that sum to 60, over 33 entries.
	/// </summary>
	public static List<System.Action> InitLevel_4_1(){
		List<System.Action> actions = new List<System.Action>();
		// 10 is the largest limit in this class, and from here to 6_5 it never changes.
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_4_1.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		// The extra opening wave: one Skull group, covered by its own kill check before the
		// three-group wave at labels 06 to 08.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//05、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//09、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//11、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//13、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//19、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//21、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//22、特殊动作，（添加单位到顺序验证）
		// Three 3f waits alternate with single groups from label 23 to 27. Three groups are then
		// queued together ahead of the last kill check.
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//27、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//29、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//30、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//31、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//32、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//33、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Copies InitLevel_3_3's steps with a limit of 10 and with OrcLancer 4 in place of Skull 4 at
	/// label 13. InitLevel_5_2 is identical apart from the start point. Four kill checks, arguments
	/// summing to 56, no unlock, 31 entries.
	/// </summary>
	public static List<System.Action> InitLevel_4_2(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_4_2.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//07、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//12、特殊动作，（添加单位到顺序验证）
		// The label-13 difference from 3_3: OrcLancer with argument 4, which leaves the third wave
		// with no Skull group.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//17、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//19、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//21、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		// Two identical OrcLancer calls with argument 3, each its own entry.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,3);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,3);});		//27、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//29、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//30、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//31、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Same step list as InitLevel_3_4 with a limit of 10: four kill checks, nineteen groups
	/// summing to 56 and no unlock, over 31 entries.
	/// </summary>
	public static List<System.Action> InitLevel_4_3(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_4_3.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//07、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//15、特殊动作，（添加单位到顺序验证）
		// As in 3_4, the third wave grows to five groups with Spiritist and MediumMonster before
		// its kill check.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//17、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//19、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//21、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//27、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//29、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//30、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//31、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Step list identical to 4_1, 5_1, 5_4, 6_3 and 6_4: 33 entries, five kill checks, arguments
	/// summing to 60.
	/// </summary>
	public static List<System.Action> InitLevel_4_4(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		// The start point source is the only thing that distinguishes this script from
		// InitLevel_4_1.
		actions.Add(delegate() {go.InitCharStartPoint(_Level_4_4.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//05、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//09、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//11、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//13、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//19、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//21、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//27、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//29、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//30、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//31、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//32、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//33、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Chapter-4 boss level with the same entries as InitLevel_3_5, but with a limit of 10 and
	/// B_SpineLord as the boss. Arguments sum to 55 over 32 entries.
	/// </summary>
	public static List<System.Action> InitLevel_4_5(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_4_5.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//07、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//17、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//19、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//21、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,3);});		//22、特殊动作，（添加单位到顺序验证）
		// SpineLord is queued again at label 25 of InitLevel_6_5, as the fourth of its five
		// bosses.
		actions.Add(delegate() {go.AddBossToRandomPos(EnemyStrKey.B_SpineLord);});		//23、特殊动作，（添加BOSS到随机出口）
		actions.Add(delegate() {go.WaitForTime(3f);});		//24、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//25、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//26、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//27、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//29、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//30、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//31、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//32、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Same step list as InitLevel_4_1 and 4_4, with _Level_5_1.go as the start point source: 33
	/// entries, five kill checks.
	/// </summary>
	public static List<System.Action> InitLevel_5_1(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_5_1.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//05、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//09、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//11、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//13、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//19、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//21、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//27、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//29、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//30、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//31、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//32、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//33、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Same step list as InitLevel_4_2; only the start point source differs. 31 entries, four kill
	/// checks.
	/// </summary>
	public static List<System.Action> InitLevel_5_2(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_5_2.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//07、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//17、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//19、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//21、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,3);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,3);});		//27、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//29、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//30、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//31、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Same step list as InitLevel_3_4 and 4_3 with a limit of 10, over 31 entries.
	/// </summary>
	public static List<System.Action> InitLevel_5_3(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_5_3.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//07、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//17、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//19、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//21、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//27、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//29、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//30、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//31、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Same step list as InitLevel_4_1, with _Level_5_4.go as the start point source, over 33
	/// entries.
	/// </summary>
	public static List<System.Action> InitLevel_5_4(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_5_4.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//05、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//09、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//11、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//13、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//19、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//21、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//27、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//29、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//30、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//31、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//32、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//33、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Chapter-5 boss level with the longest unbroken run of spawn entries in this class: eleven
	/// group calls at labels 04 to 14 are queued back to back, and the first WaitForKillAll comes
	/// at label 15. B_AncientHellFire follows at label 21. Arguments sum to 55, with two kill
	/// checks, over 30 entries.
	/// </summary>
	public static List<System.Action> InitLevel_5_5(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_5_5.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//11、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//14、特殊动作，（添加单位到顺序验证）
		// The first of this level's two kill checks; it covers all eleven groups queued since
		// StartBattle.
		actions.Add(delegate() {go.WaitForKillAll();});		//15、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//19、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,3);});		//20、特殊动作，（添加单位到顺序验证）
		// AncientHellFire is queued again as the fifth and last boss of InitLevel_6_5.
		actions.Add(delegate() {go.AddBossToRandomPos(EnemyStrKey.B_AncientHellFire);});		//21、特殊动作，（添加BOSS到随机出口）
		actions.Add(delegate() {go.WaitForTime(3f);});		//22、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//23、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//24、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//25、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//27、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//28、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//29、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//30、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Limit 10, four kill checks, no boss and no unlock. After label 11 only E_OrcWarrior and
	/// E_OrcLancer are queued, and Spiritist, MediumMonster, GreenGoblin and OneEyeGiant do not
	/// appear at all. Arguments sum to 56 over 28 entries.
	/// </summary>
	public static List<System.Action> InitLevel_6_1(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_6_1.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		// The only level in this class whose first group is OrcLancer; two Skull groups of 3
		// follow it.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//07、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		// Five groups in a row, OrcWarrior and OrcLancer only, before the third kill check.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//17、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//19、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//21、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		// The final wave ends with OrcLancer 3 and OrcWarrior 4 queued together, directly before
		// the last kill check.
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,3);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//25、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//26、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//27、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//28、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Same step list as InitLevel_3_4, 4_3 and 5_3 with a limit of 10, over 31 entries.
	/// </summary>
	public static List<System.Action> InitLevel_6_2(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_6_2.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//07、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//11、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//13、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//17、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//19、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//21、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//27、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//29、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//30、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//31、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Same step list as InitLevel_4_1, with _Level_6_3.go as the start point source, over 33
	/// entries.
	/// </summary>
	public static List<System.Action> InitLevel_6_3(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_6_3.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//05、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//09、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//11、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//13、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//19、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//21、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//27、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//29、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//30、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//31、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//32、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//33、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Same step list as InitLevel_4_1, with _Level_6_4.go as the start point source, over 33
	/// entries.
	/// </summary>
	public static List<System.Action> InitLevel_6_4(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_6_4.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//05、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//06、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//07、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//08、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//09、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//11、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//12、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//13、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,2);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_MediumMonster,2);});		//18、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//19、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//20、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//21、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OneEyeGiant,2);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//23、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//24、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//25、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,2);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//27、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Spiritist,3);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//29、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//30、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForKillAll();});		//31、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//32、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.WinEvent();});		//33、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
	
	/// <summary>
	/// Final level. It queues all five bosses in the order the chapter finales introduced them:
	/// B_StoneStatue, B_CanniballPlant, B_RedRock, B_SpineLord, then B_AncientHellFire, each among
	/// ordinary groups. There is only one WaitForKillAll, at label 34. Its group entries match
	/// InitLevel_4_2's in order and total 56. It is the only level that calls GameEndEvent, and
	/// with 37 entries it is the longest.
	/// </summary>
	public static List<System.Action> InitLevel_6_5(){
		List<System.Action> actions = new List<System.Action>();
		actions.Add(delegate() {go.ChangeMaxEnemiesCount(10);});		//01、特殊动作，（修改敌人总数）
		actions.Add(delegate() {go.InitCharStartPoint(_Level_6_5.go);});		//02、特殊动作，（调整主角初始位置）
		actions.Add(delegate() {go.StartBattle();});		//03、特殊动作，（开始战斗，怪物可以行动）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,3);});		//04、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,3);});		//05、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//06、特殊动作，（添加单位到顺序验证）
		// The first boss comes right after the opening three groups. The waits that follow the
		// first three bosses grow from 12f to 15f to 18f.
		actions.Add(delegate() {go.AddBossToRandomPos(EnemyStrKey.B_StoneStatue);});		//07、特殊动作，（添加BOSS到随机出口）
		actions.Add(delegate() {go.WaitForTime(12f);});		//08、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//09、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_Skull,4);});		//10、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//11、特殊动作，（添加单位到顺序验证）
		// The second boss follows the second wave of three groups.
		actions.Add(delegate() {go.AddBossToRandomPos(EnemyStrKey.B_CanniballPlant);});		//12、特殊动作，（添加BOSS到随机出口）
		actions.Add(delegate() {go.WaitForTime(15f);});		//13、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//14、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,4);});		//15、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//16、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//17、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//18、特殊动作，（添加单位到顺序验证）
		// The third boss closes a run of five groups, making six spawn entries back to back.
		actions.Add(delegate() {go.AddBossToRandomPos(EnemyStrKey.B_RedRock);});		//19、特殊动作，（添加BOSS到随机出口）
		actions.Add(delegate() {go.WaitForTime(18f);});		//20、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//21、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//22、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//23、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//24、特殊等待，（等待 XX 秒）
		// From the fourth boss on, the gaps drop to 3f and the boss entry comes ahead of its
		// groups.
		actions.Add(delegate() {go.AddBossToRandomPos(EnemyStrKey.B_SpineLord);});		//25、特殊动作，（添加BOSS到随机出口）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,4);});		//26、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//27、特殊等待，（等待 XX 秒）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,2);});		//28、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.WaitForTime(3f);});		//29、特殊等待，（等待 XX 秒）
		// The last boss is followed by three groups with no wait before the level's only kill
		// check.
		actions.Add(delegate() {go.AddBossToRandomPos(EnemyStrKey.B_AncientHellFire);});		//30、特殊动作，（添加BOSS到随机出口）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,3);});		//31、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcLancer,3);});		//32、特殊动作，（添加单位到顺序验证）
		actions.Add(delegate() {go.AddenemiesToOrderPos(EnemyStrKey.E_OrcWarrior,2);});		//33、特殊动作，（添加单位到顺序验证）
		// This single kill check covers every group and boss queued since StartBattle; no earlier
		// entry in this level waits for kills.
		actions.Add(delegate() {go.WaitForKillAll();});		//34、特殊等待，（等待，直到怪物全灭）
		actions.Add(delegate() {go.WaitForTime(3f);});		//35、特殊等待，（等待 XX 秒）
		// GameEndEvent appears only here and sits before WinEvent, so in list order the game-end
		// entry is invoked first; swapping them changes which runs last.
		actions.Add(delegate() {go.GameEndEvent();});		//36、特殊动作，（游戏结束）
		actions.Add(delegate() {go.WinEvent();});		//37、特殊动作，（关卡胜利，礼包，下一箭头）
		return actions;  //返回所有的行为 
	}
}
