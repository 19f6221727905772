/*
 * Builds and refreshes the achievement list. Each target from AchievementCtrl becomes one
 * UIAchievement that shows its awards, its description and its button state.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class LocalAchieveCtrl : MonoBehaviour {

	public UIAchievement achPre;

	public LabelInGroup grpCopperPre;
	public LabelInGroup grpGoldPre;
	public LabelInGroup grpEXPPre;
	
	public UITable tblAchievement;

	public static LocalAchieveCtrl self;

	protected List<UIAchievement> achsList = new List<UIAchievement>();

	void Awake () {
		self = this;
	}

	public void Init () {

		var ach = AchievementCtrl.GetAchTarget;
		// Rows are created only on the first call; later calls refresh the buttons by index, so
		// the targets and the isDone/isGot arrays must keep the same order.
		if (achsList.Count == 0) {
			foreach (var i in ach.Select((v,ix) => new {v,ix})) {
				var achParam = i.v;
				var a = KMTools.AddChild<UIAchievement>(tblAchievement.gameObject, achPre);
				a.Init(achParam);
				// An award row is added only for an amount above zero.
				if (achParam.copper > 0)
					a.AddAward(grpCopperPre, achParam.copper);
				if (achParam.gold > 0)
					a.AddAward(grpGoldPre, achParam.gold);
				if (achParam.EXP > 0)
					a.AddAward(grpEXPPre, achParam.EXP);
				a.ChangeDesc(achParam.desc);
				a.RefreshButton(AchievementCtrl.GetAchState.isDone[i.ix], AchievementCtrl.GetAchState.isGot[i.ix]);
				achsList.Add(a);
			}
		} else {
			for (int i = 0; i < achsList.Count; i++) {
				achsList[i].RefreshButton(AchievementCtrl.GetAchState.isDone[i], AchievementCtrl.GetAchState.isGot[i]);
			}
		}

		// Asks the table to lay out its rows again after rows are added or refreshed.
		tblAchievement.repositionNow = true;
	}
}
