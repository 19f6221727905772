/*
 * Reacts to a level button on the level-select screen by storing the button, playing the tween and
 * showing the level number. It then refreshes every difficulty lock, hides the listed objects and
 * resets difficulty to Easy.
 */
using System;
using UnityEngine;

public class LevelSelectCtrl : MonoBehaviour {

	[NonSerialized]
	public BtnLevelSelect level;

	public static LevelSelectCtrl self;

	public GameObject panelDifficulty;
	public UILabel txtLevel;

	public UIButtonTween tweenEvent;

	public DifficultyLock[] lockLevels;
	public GameObject[] hideObjs;
    public UICheckbox startCheckBox;

	void Awake () {
		self = this;
	}

	void OnEnable () {
		level = null;
	}

	public void BtnLevel (BtnLevelSelect s) {
		level = s;
		tweenEvent.Play (true);
		
		// Text starts two characters after the last 'l', so "Level_1_2" gives "1_2", which is
		// shown as "1-2".
		string str = s.levelName.Substring (s.levelName.LastIndexOf ("l") + 2);
		txtLevel.text = System.Text.RegularExpressions.Regex.Replace (str, "_", "-");

		foreach (var i in lockLevels) {
			i.LevelSelectedEvent ();
		}

		foreach (var i in hideObjs) {
			i.SetActive (false);
		}

        startCheckBox.isChecked = true;

        DifficultyCtrl.self.current = Difficulty.Easy;
	}
	

}
