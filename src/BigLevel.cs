using UnityEngine;

/// <summary>
/// A chapter and its level buttons, in play order.
/// </summary>
public class BigLevel : MonoBehaviour
{
    public BtnLevelSelect[] levels;

    /// <summary>
    /// Opens each level whose previous one is won; before is the last level of the chapter before
    /// (null for the first chapter, whose first level is always open). Returns this chapter's last
    /// level.
    /// </summary>
    public string Init(string before)
    {
        foreach (BtnLevelSelect b in levels)
        {
            b.SetOpen(before == null || GM.GetLevelDifficultyWon(before) >= 0);
            before = b.levelName;
        }
        return before;
    }

    public void KMDebug()
    {
        foreach (BtnLevelSelect b in levels)
        {
            b.SetOpen(true);
        }
    }
}
