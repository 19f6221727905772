/*
 * Scene singleton that pops up message boxes. Each call creates an object from msgBoxPrefab under
 * uiParentObj, sets its local z to -500, and passes texts and callback to its KMUIMessageBox.
 */
using UnityEngine;


public class KMUITools : MonoBehaviour {
	//----------------------
	// prefab - parent obj
	public GameObject msgBoxPrefab;
	public GameObject uiParentObj;

	//----------------------
	// singleton
	static KMUITools instance;
	/// <summary>
	/// Finds the scene's KMUITools on first access and caches it; logs an error and returns null
	/// when none exists.
	/// </summary>
	public static KMUITools Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (KMUITools)FindObjectOfType(typeof(KMUITools));      
			}
			if (!instance)
			{
				Debug.LogError("GameController could not find itself!");
			}
			return instance;
		}
	}
	
	// add msg box
	public void ShowMessageBox(string title, string body , string ok , KMUIMessageBox.Callback callback = null)
	{
        var go = KMTools.AddGameObj(uiParentObj, msgBoxPrefab);
		go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, -500f);
		KMUIMessageBox script= go.GetComponent<KMUIMessageBox>();
		// Without a KMUIMessageBox on the prefab, the new object stays but nothing is shown.
		if (script!=null)
		{
			script.callback = callback;
			script.Show(title, body, ok);
		}
	}

	/// <summary>
	/// Two-button variant; callback has no default here.
	/// </summary>
	public void ShowMessageBox(string title, string body , string yes, string no , KMUIMessageBox.Callback callback)
	{
        var go = KMTools.AddGameObj(uiParentObj, msgBoxPrefab);
		go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, -500f);
		KMUIMessageBox script= go.GetComponent<KMUIMessageBox>();
		if (script!=null)
		{
			script.callback = callback;
			script.Show(title, body, yes, no);
		}
	}
}
