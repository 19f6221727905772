using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The studio's helpers: children made from prefabs or new components, odds, rounding, and the
/// cipher of the saved records.
/// </summary>
public class KMTools
{
    /// <summary>
    /// A new child object of parent (or a root object when parent is null) that holds a new T.
    /// With isSameLayer the child takes the parent's layer.
    /// </summary>
    public static T AddChild<T>(GameObject parent, bool isSameLayer) where T : Component
    {
        GameObject go = AddGameObj(parent);
        go.name = typeof(T).Name;
        if (isSameLayer && parent != null)
            go.layer = parent.layer;
        return go.AddComponent<T>();
    }

    /// <summary>
    /// A copy of prefab under parent (or at the root when parent is null). The copy keeps the
    /// prefab's local position, rotation and scale unless the flags reset them to the parent's.
    /// </summary>
    public static T AddChild<T>(GameObject parent, T prefab, bool resetPosition = false, bool resetRotation = false, bool resetScale = false) where T : Component
    {
        GameObject go = AddGameObj(parent, prefab.gameObject, resetPosition);
        if (resetRotation)
            go.transform.localRotation = Quaternion.identity;
        if (resetScale)
            go.transform.localScale = Vector3.one;
        return go.GetComponent<T>();
    }

    /// <summary>
    /// A copy of prefab, or a new empty object when prefab is null, under parent.
    /// </summary>
    public static GameObject AddGameObj(GameObject parent, GameObject prefab = null, bool resetPosition = false)
    {
        GameObject go;
        if (prefab == null)
        {
            go = new GameObject("GameObject");
        }
        else
        {
            go = (GameObject)UnityEngine.Object.Instantiate(prefab, prefab.transform.localPosition, prefab.transform.localRotation);
            go.name = prefab.name;
        }
        if (parent != null)
        {
            Vector3 pos = go.transform.localPosition;
            Quaternion rot = go.transform.localRotation;
            Vector3 scale = go.transform.localScale;
            go.transform.parent = parent.transform;
            go.transform.localPosition = (resetPosition || prefab == null) ? Vector3.zero : pos;
            go.transform.localRotation = rot;
            go.transform.localScale = scale;
        }
        return go;
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null && go.activeSelf != state)
            go.SetActive(state);
    }

    /// <summary>
    /// True with the given chance in percent: 30 is true about three times in ten.
    /// </summary>
    public static bool OddsByInt(int percent)
    {
        return UnityEngine.Random.Range(0, 100) < percent;
    }

    public static string RoundToDecimal(float value, int digits)
    {
        return Math.Round(value, digits).ToString("F" + digits);
    }

    /// <summary>
    /// AES-GCM with a key made from the given text; the nonce and tag travel with the record.
    /// </summary>
    public static string Encrypt(string text, string key)
    {
        byte[] plain = Encoding.UTF8.GetBytes(text);
        byte[] data = new byte[12 + 16 + plain.Length];
        RandomNumberGenerator.Fill(new Span<byte>(data, 0, 12));
        using (AesGcm aes = new AesGcm(SHA256.HashData(Encoding.UTF8.GetBytes(key)), 16))
        {
            aes.Encrypt(new ReadOnlySpan<byte>(data, 0, 12), plain, new Span<byte>(data, 28, plain.Length), new Span<byte>(data, 12, 16));
        }
        return Convert.ToBase64String(data);
    }

    /// <summary>
    /// The text back, or null for a record that is empty, damaged or made with another key.
    /// </summary>
    public static string Decrypt(string text, string key)
    {
        try
        {
            byte[] data = Convert.FromBase64String(text);
            if (data.Length < 28)
                return null;
            byte[] plain = new byte[data.Length - 28];
            using (AesGcm aes = new AesGcm(SHA256.HashData(Encoding.UTF8.GetBytes(key)), 16))
            {
                aes.Decrypt(new ReadOnlySpan<byte>(data, 0, 12), new ReadOnlySpan<byte>(data, 28, plain.Length), new ReadOnlySpan<byte>(data, 12, 16), plain);
            }
            return Encoding.UTF8.GetString(plain);
        }
        catch (Exception)
        {
            return null;
        }
    }
}
