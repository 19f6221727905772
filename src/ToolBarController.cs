/*
 * Collects the direct children of toolbarRoot into a dictionary keyed by name at Start;
 * Dictionary.Add throws if two children share a name.
 */
using System.Collections.Generic;
using UnityEngine;

public class ToolBarController : MonoBehaviour {

    public Transform toolbarRoot;

    private Dictionary<string, GameObject> mToolbarDict = new Dictionary<string, GameObject>();

	// Use this for initialization
	void Start () {
        if (toolbarRoot != null)
        {
            foreach (Transform t in toolbarRoot)
            {
                mToolbarDict.Add(t.name, t.gameObject);
            }

            OnEnable();
        }
	}

    void OnEnable()
    {
        
    }
	
	// Update is called once per frame
	void Update () {
	}
}
