using UnityEngine;

/// <summary>
/// A chapter and its level buttons.
/// </summary>
public class BigLevel : MonoBehaviour
{
    public BtnLevelSelect[] levels;

    /// <summary>
    /// Opens each level that needs no level before it or whose level before is won.
    /// </summary>
    public void Init()
    {
        foreach (BtnLevelSelect b in levels)
        {
            b.SetOpen(string.IsNullOrEmpty(b.preLevelName) || GM.GetLevelDifficultyWon(b.preLevelName) >= 0);
        }
    }

    public void KMDebug()
    {
        foreach (BtnLevelSelect b in levels)
        {
            b.SetOpen(true);
        }
    }
}
