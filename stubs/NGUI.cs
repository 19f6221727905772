// Stand-in for the NGUI 2.x UI kit: widgets keep their state, layouts set localPositions, UICamera takes
// the host's clicks; no rendering.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int depth;
}

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";
    public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName;
    public void UpdateUVs(bool force) { } // nothing is drawn, so there are no UVs to update
}

public class UISlicedSprite : UISprite { }

public class UIFilledSprite : UISprite
{
    [SerializeField] float mFillAmount = 1f;
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UIAtlas : MonoBehaviour { }

public class UIFont : MonoBehaviour { }

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public bool repositionNow = false;

    void Start() { Reposition(); }
    void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

    public void Reposition() { Lay(transform, cellWidth, 0f); }

    // Active children sorted by name, one a cell: the i-th at (i * w, -i * h).
    internal static void Lay(Transform parent, float w, float h)
    {
        var list = new List<Transform>();
        foreach (Transform t in parent) if (t.gameObject.activeSelf) list.Add(t);
        list.Sort((a, b) => string.CompareOrdinal(a.gameObject.name, b.gameObject.name));
        for (int i = 0; i < list.Count; i++)
            list[i].localPosition = new Vector3(i * w, -i * h, list[i].localPosition.z);
    }
}

public class UITable : MonoBehaviour
{
    public float cellHeight = 100f;
    public bool repositionNow = false;

    void Start() { Reposition(); }
    void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

    public void Reposition() { UIGrid.Lay(transform, 0f, cellHeight); }
}

public class UISlider : MonoBehaviour
{
    [SerializeField] float rawValue = 1f;
    public float sliderValue { get { return rawValue; } set { rawValue = Mathf.Clamp01(value); } }
}

public class UICheckbox : MonoBehaviour
{
    public Transform radioButtonRoot; // set: checking this one unchecks the other checkboxes under the root
    [SerializeField] bool mChecked;

    public bool isChecked
    {
        get { return mChecked; }
        set
        {
            if (value && radioButtonRoot != null)
                foreach (UICheckbox cb in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
                    if (cb != this) cb.mChecked = false;
            mChecked = value;
        }
    }

    void OnClick() { if (enabled && (radioButtonRoot == null || !mChecked)) isChecked = !mChecked; }
}

public class UIButtonTween : MonoBehaviour
{
    public GameObject tweenTarget; // null: this object

    void OnClick() { if (enabled) Play(true); }

    // The tween's end state at once: forward shows the target, reverse hides it.
    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        go.SetActive(forward);
    }
}

public class UIButtonMessage : MonoBehaviour
{
    public GameObject target; // null: this object
    public string functionName;

    void OnClick() { if (enabled) Send(); }

    void Send()
    {
        if (string.IsNullOrEmpty(functionName)) return;
        GameObject go = target != null ? target : gameObject;
        go.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }
}

public class UICamera : MonoBehaviour
{
    static GameObject mPressed;

    // A UI object is under the touch while the host presses or drags one; a world tap is no UI hit.
    public static bool Raycast(Vector3 inPos, ref RaycastHit hit) { return mPressed != null; }

    // Like NGUI's raycast, an object is reached only if active in hierarchy, with no collider or an enabled one.
    static bool IsReachable(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) return false;
        Collider c = go.GetComponent<Collider>();
        return c == null || c.enabled;
    }

    static void Send(GameObject go, string message, object arg)
    {
        if (go == null) return;
        if (arg == null) go.SendMessage(message, SendMessageOptions.DontRequireReceiver);
        else go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
    }

    // OnPress(true), OnPress(false), OnClick(); false if go cannot be reached.
    public static bool Click(GameObject go)
    {
        if (!IsReachable(go)) return false;
        mPressed = go;
        Send(go, "OnPress", true);
        mPressed = null;
        Send(go, "OnPress", false);
        Send(go, "OnClick", null);
        return true;
    }

    // Press(go, true) holds go pressed until Press(_, false), which releases the held object (or go).
    public static bool Press(GameObject go, bool pressed)
    {
        if (pressed)
        {
            if (!IsReachable(go)) return false;
            mPressed = go;
            Send(go, "OnPress", true);
            return true;
        }
        GameObject released = mPressed != null ? mPressed : go;
        mPressed = null;
        Send(released, "OnPress", false);
        return released != null;
    }

    public static void Drag(GameObject go, Vector2 delta) { Send(go, "OnDrag", delta); }

    public static void Drop(GameObject target, GameObject dragged) { if (IsReachable(target)) Send(target, "OnDrop", dragged); }
}

public static class NGUITools
{
    // "rrggbb" hex digits at offset; alpha 1. A pair that is not hex reads as 0.
    public static Color ParseColor(string text, int offset)
    {
        Func<int, float> hex = i => int.TryParse(text.Substring(offset + i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int v) ? v / 255f : 0f;
        return new Color(hex(0), hex(2), hex(4), 1f);
    }
}

public class Localization : MonoBehaviour
{
    static Localization mInstance;
    Dictionary<string, string> mTable;

    // The one in the scene, else one made on demand on its own object that outlives scene loads.
    public static Localization instance
    {
        get
        {
            if (mInstance == null) mInstance = FindObjectOfType(typeof(Localization)) as Localization;
            if (mInstance == null)
            {
                GameObject go = new GameObject("_Localization");
                DontDestroyOnLoad(go);
                mInstance = go.AddComponent<Localization>();
            }
            return mInstance;
        }
    }

    void Awake() { if (mInstance == null) mInstance = this; }

    // The value for key in Resources/Localization ("key = value" lines); the key itself when missing.
    public string Get(string key)
    {
        if (mTable == null) mTable = Load();
        return key != null && mTable.TryGetValue(key, out string v) ? v : key;
    }

    static Dictionary<string, string> Load()
    {
        var table = new Dictionary<string, string>();
        TextAsset asset = Resources.Load("Localization") as TextAsset;
        if (asset == null) { Debug.LogWarning("Localization: no Resources/Localization text"); return table; }
        foreach (string raw in asset.text.Split('\n'))
        {
            string line = raw.Trim();
            int eq = line.IndexOf('=');
            if (line.Length == 0 || line[0] == '#' || eq <= 0) continue;
            table[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
        }
        return table;
    }
}

public class TypewriterEffect : MonoBehaviour
{
    public int charsPerSecond = 40;
    UILabel mLabel;
    string mText;
    float mElapsed;
    bool mStarted;

    // First Update: take the label's text and blank it; then show charsPerSecond characters per scaled
    // second until all shows, then remove this component.
    void Update()
    {
        if (!mStarted)
        {
            mStarted = true;
            mLabel = GetComponent<UILabel>();
            if (mLabel == null) { Destroy(this); return; }
            mText = mLabel.text;
            mLabel.text = "";
        }
        else if (mLabel == null) { Destroy(this); return; }
        else mElapsed += Time.deltaTime;
        int n = Mathf.Min(mText.Length, (int)(mElapsed * charsPerSecond));
        mLabel.text = mText.Substring(0, n);
        if (n >= mText.Length) Destroy(this);
    }
}
