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
		if (achsList.Count == 0) {
			foreach (var i in ach.Select((v,ix) => new {v,ix})) {
				var j = i.v;
				var a = KMTools.AddChild<UIAchievement>(tblAchievement.gameObject, achPre);
				a.Init(j);
				if (j.copper > 0)
					a.AddAward(grpCopperPre, j.copper);
				if (j.gold > 0)
					a.AddAward(grpGoldPre, j.gold);
				if (j.EXP > 0)
					a.AddAward(grpEXPPre, j.EXP);
				a.ChangeDesc(j.desc);
				a.RefreshButton(AchievementCtrl.GetAchState.isDone[i.ix], AchievementCtrl.GetAchState.isGot[i.ix]);
				achsList.Add(a);
			}
		} else {
			for (int i = 0; i < achsList.Count; i++) {
				achsList[i].RefreshButton(AchievementCtrl.GetAchState.isDone[i], AchievementCtrl.GetAchState.isGot[i]);
			}
		}

		tblAchievement.repositionNow = true;
	}
}
