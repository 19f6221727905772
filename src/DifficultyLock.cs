using UnityEngine;

/// <summary>
/// Sits on the Normal or Hard button; a locked button's collider is off, so it takes no clicks.
/// </summary>
public class DifficultyLock : MonoBehaviour
{
    public Difficulty difficulty;
    public GameObject objLock;

    /// <summary>
    /// Locked until the selected level is won on the difficulty below this one.
    /// </summary>
    public void LevelSelectedEvent()
    {
        bool isLock = GM.GetLevelDifficultyWon(LevelSelectCtrl.self.level.levelName) < (int)difficulty - 1;
        GetComponent<Collider>().enabled = !isLock;
        objLock.SetActive(isLock);
    }
}
