using UnityEngine;

/// <summary>
/// HUD管理: makes the units' HUD widgets from its prefabs, under HUDRoot.go.
/// </summary>
public class HUDCtrl : MonoBehaviour
{
    public static HUDCtrl self;

    public FollowChar followPre;
    public GameObject txtNamePre;
    public TxtHUD txtHUDPre;
    public GameObject HPBarPre;
    public GameObject MPBarPre;
    public GameObject speakPre;

    void Awake()
    {
        self = this;
    }

    public FollowChar AddFollow()
    {
        return KMTools.AddChild(HUDRoot.go, followPre);
    }

    public GameObject AddTxtName(GameObject parent)
    {
        return KMTools.AddGameObj(parent, txtNamePre, true);
    }

    /// <summary>
    /// The floating texts take the name of the unit's follower ("hud_" + unit).
    /// </summary>
    public TxtHUD AddTxtHUD(GameObject parent)
    {
        TxtHUD txt = KMTools.AddChild(parent, txtHUDPre, true);
        txt.name = parent.transform.parent.name;
        return txt;
    }

    public GameObject AddHPBar(GameObject parent)
    {
        return KMTools.AddGameObj(parent, HPBarPre, true);
    }

    public GameObject AddMPBar(GameObject parent)
    {
        return KMTools.AddGameObj(parent, MPBarPre, true);
    }

    /// <summary>
    /// A speech bubble with the text; with isDestroy it goes after destroyTime seconds.
    /// </summary>
    public GameObject AddSpeak(GameObject parent, string detail, bool isDestroy, float destroyTime)
    {
        GameObject go = KMTools.AddGameObj(parent, speakPre, true);
        go.GetComponentInChildren<UILabel>().text = detail;
        if (isDestroy)
            Destroy(go, destroyTime);
        return go;
    }
}
