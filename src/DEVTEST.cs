/*
 * Persistent developer overlay built on OnGUI: a frameless corner button toggles debug mode, which
 * shows unlock and currency buttons in the Menu scene and time-scale buttons in other scenes. Only
 * the first instance survives scene loads.
 */
using UnityEngine;

public class DEVTEST : MonoBehaviour
{
    private bool isDev = false;

    public BigLevel biglevel
    {
        get { return menuCtrl.AllBigLevels[0]; }
    }

    public static DEVTEST instance;

    void Start()
    {
        if (!instance) {
            instance = this;
        } else {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
    }

    protected MenuCtrl mMenuCtrl;
    public MenuCtrl menuCtrl
    {
        get
        {
            // Looked up on first access and cached; the lookup repeats on each access while the
            // cached reference is still null.
            if (!mMenuCtrl)
                mMenuCtrl = MenuCtrl.self;
            return mMenuCtrl;
        }
    }

    void OnGUI()
    {
        GUIStyle style = new GUIStyle();
        // The empty GUIStyle draws only the texture, so the 60x60 corner toggle shows no button
        // frame.
        if (GUI.Button(new Rect(0, 0, 60, 60), Resources.Load("alpha") as Texture, style))
        {
            isDev = !isDev;
        }

        // Three simultaneous touches force triple speed and close the debug buttons; this check
        // runs on every OnGUI call.
        if (Input.touchCount == 3)
        {
            Time.timeScale = 3f;
            isDev = false;
        }

        if (Application.loadedLevelName == "Menu")
        {
            if (isDev && menuCtrl.isInit)
            {
                if (GUI.Button(new Rect(100, 0, 100, 20), "unlock levels"))
                {
                    biglevel.KMDebug();
                }

                if (GUI.Button(new Rect(200, 0, 100, 20), "UnlockTower"))
                {
                    // Every StrKeyForTower value is tried; only those for which UnlockTower
                    // returns true are logged.
                    foreach (StrKeyForTower key in System.Enum.GetValues(typeof(StrKeyForTower)))
                    {
                        if (GM.UnlockTower(key))
                        {
                            Debug.Log("Unlock " + key.ToString() + "  is success!!!");
                        }
                    }
                }

				if (GUI.Button(new Rect(300, 0, 100, 20), "copper + EXP"))
				{
                    GM.IncomeCash(50000, 500);
                    GM.ObtainEXP(50000);
				}
            }

            
        }
        else
        {
            if (isDev)
            {
                if (GUI.Button(new Rect(100, 0, 100, 20), "TimeScale + 0.5"))
                {
                    Time.timeScale += 0.5f;
                }

                if (GUI.Button(new Rect(200, 0, 100, 20), "TimeScale = 1"))
                {
                    Time.timeScale = 1f;
                    isDev = false;
                }
            }

           
        }



    }

}
