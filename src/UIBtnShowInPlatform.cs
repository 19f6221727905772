/// <summary>
/// 这个脚本主要用来隐藏UI对象
/// 在不同的平台显示(PC, iOS, Android)
/// 使用：挂载到UIBtn附属对象上面(gameObject), 在脚本上勾选目标平台
/// 目前添加了三种常用的平台, 如有别的需求，请自己添加
/// </summary>
using UnityEngine;


public class UIBtnShowInPlatform : MonoBehaviour
{
	public bool isShowInEditor;
	public bool isShowIniOS;
	public bool isShowInAndroid;

	void OnEnable()
	{
		bool is_show = false;
		
		// Any editor (macOS, Windows, Linux) counts as the editor here.
		if (isShowInEditor && Application.isEditor)
		{
			is_show = true;
		}

		if (isShowIniOS && Application.platform == RuntimePlatform.IPhonePlayer)
		{
			is_show = true;
		}

		if (isShowInAndroid && Application.platform == RuntimePlatform.Android)
		{
			is_show = true;
		}

		// The object is hidden unless a ticked flag matches the current platform.
		gameObject.SetActive(is_show);
	}
}
