/*
 * A button that offers a rewarded video ad after a cooldown. OnEnable reads the cooldown seconds
 * from KMADController. Each Update counts the cooldown down, shows it as m:ss and greys and locks
 * the button. When the cooldown is not positive, Update clears the label, unlocks the button and
 * reloads the cooldown. OnClick plays the ad with CusHandleShowVideoResult as its callback, or
 * shows dialogSuccObj with a not-ready message. For a finished ad the callback grants gems or
 * skill points, shows the amount and saves player data.
 */
using UnityEngine;


public class UIBtnWatchVideo : MonoBehaviour
{
	public GameObject dialogObj;
	public GameObject dialogSuccObj;
	public UILabel lblTimeCountDown;
	public UISlicedSprite spriteBtnBg;
	public UISprite spriteBtnLock;

	/// <summary>
	/// Seconds left before the button unlocks, reduced by Time.deltaTime each frame.
	/// </summary>
	private float mColdDownTime = 0.0f;

	private const string LKEY_VIDEO_AD_NOT_READY = "txt_video_ad_not_ready";
	private const string LKEY_VIDEO_BONOUS_GEMS_GET = "txt_bonous_gems_get";
	private const string LKEY_VIDEO_BONOUS_SKPOINT_GET = "txt_bonous_skillpoints_get";

	private void OnEnable()
	{
		mColdDownTime = KMADController.Instance.VideoAdColdDownSeconds();
	}

	private void Update()
	{
		// NOTE: This is a very bad implementation for the cool-down-time
		//		 of watching video.
		if (mColdDownTime > 0.0f)
		{
			mColdDownTime -= Time.deltaTime;
			lblTimeCountDown.text = GetCountDownText(mColdDownTime);
			
			SetButtonEnabled(false);
		}
		else
		{
			mColdDownTime = 0.0f;
			lblTimeCountDown.text = string.Empty;

			SetButtonEnabled(true);
			mColdDownTime = KMADController.Instance.VideoAdColdDownSeconds();
		}
	}

	private string GetCountDownText(float sec)
	{
		// Example: sec = 125.7 gives min = 2 and wholeSec = 125 - 120 = 5, which formats as
		// "2:05".
		int min = Mathf.FloorToInt(sec / 60.0f);
		int wholeSec = Mathf.FloorToInt(sec) - (min * 60);
		string res = string.Format("{0:0}:{1:00}", min, wholeSec);

		// HACK: Trying to prevent the ugly "-1:-59"
		if (min >= 0 && wholeSec >= 0)
		{
			return res;
		}

		return string.Empty;
	}

	private void OnClick()
	{
		Debug.Log("==== Wathc Video.");

		if (KMADController.Instance.isUnityADReady())
		{
			KMADController.Instance.ShowUnityADWithCallback(CusHandleShowVideoResult);
		}
		else
		{
			dialogSuccObj.SetActive(true);

			string msg = Localization.instance.Get(LKEY_VIDEO_AD_NOT_READY);
			dialogSuccObj.GetComponent<UIDialogWatchVideoSucc>().SetDialogMessage(msg);
		}
	}

	private void SetButtonEnabled(bool is_enabled)
	{
		if (is_enabled)
		{
			spriteBtnBg.color = new Color(1.0f, 1.0f, 1.0f);
			spriteBtnLock.enabled = false;
			GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			spriteBtnBg.color = new Color(0.5f, 0.5f, 0.5f);
			GetComponent<BoxCollider>().enabled = false;
			spriteBtnLock.enabled = true;
		}
	}

	private void CusHandleShowVideoResult(UnityEngine.Advertisements.ShowResult result)
	{
		Debug.Log("========================= My Video Show Finished!!!!!!!!!!!!!!");

		switch (result)
		{
		case UnityEngine.Advertisements.ShowResult.Finished:
			Debug.Log("My Video completed. User rewarded  credits.");

			dialogSuccObj.SetActive(true);

			// Give the reward
			float bonousRate = Random.value > 0.7f ? 2.0f : 1.0f;
			int bonousNum = 0;
			string bonousFmt = string.Empty;
			EResBonousType bonousType = EResBonousType.Gems;

			// About 70% of finished views grant gems (1 or 2); the rest grant 100 or 200 through
			// GM.ObtainEXP.
			if (Random.value > 0.3f)
			{
				bonousType = EResBonousType.Gems;
				bonousFmt = Localization.instance.Get(LKEY_VIDEO_BONOUS_GEMS_GET);
				bonousNum = 1 * (int)bonousRate;

				GM.IncomeCash(0, bonousNum);
			}
			else
			{
				bonousType = EResBonousType.SkillPoints;
				bonousFmt = Localization.instance.Get(LKEY_VIDEO_BONOUS_SKPOINT_GET);
				bonousNum = 100 * (int)bonousRate;

				GM.ObtainEXP(bonousNum);
			}

			// The localized text is used as a format string, with bonousNum as argument {0}.
			string msg = string.Format(bonousFmt, bonousNum);
			dialogSuccObj.GetComponent<UIDialogWatchVideoSucc>().SetDialogMessage(msg);

			GM.SavePlayerData();
			
			break;
		case UnityEngine.Advertisements.ShowResult.Skipped:
			Debug.LogWarning("My Video was skipped.");
			break;
		case UnityEngine.Advertisements.ShowResult.Failed:
			Debug.LogError("My Video failed to show.");
			break;
		}
		
		// This runs after every result, including Skipped and Failed, so dialogObj always closes.
		dialogObj.SetActive(false);
	}
}
