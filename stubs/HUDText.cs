// Stand-in for NGUI's HUD Text add-on: floating texts are kept for their stay time and printed; no rendering.
using System.Collections.Generic;
using UnityEngine;

public class HUDRoot : MonoBehaviour
{
    public static GameObject go; // the parent of the HUD widgets
    void Awake() { go = gameObject; }
}

public class HUDText : MonoBehaviour
{
    public class Entry
    {
        public string text;
        public Color color;
        public float time;         // Time.time when added
        public float stayDuration; // shown for stayDuration + 1 s
    }

    public List<Entry> list = new List<Entry>();

    public void Add(object obj, Color c, float stayDuration = 0f)
    {
        string text = obj == null ? "" : obj.ToString();
        list.Add(new Entry { text = text, color = c, time = Time.time, stayDuration = stayDuration });
        Debug.Log("HUD " + gameObject.name + ": " + text);
    }

    void Update() { list.RemoveAll(e => Time.time > e.time + e.stayDuration + 1f); }
}
