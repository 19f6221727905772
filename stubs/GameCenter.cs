// Stand-in for the Game Center plugin's GameCenterManager: keeps the progress reported per achievement id;
// nothing is sent anywhere.
using System.Collections.Generic;
using UnityEngine;

public class GameCenterManager
{
    static GameCenterManager mInstance;
    public static GameCenterManager Instance { get { return mInstance ?? (mInstance = new GameCenterManager()); } }

    // Highest percent (0..100) reported per achievement id.
    public Dictionary<string, float> Reported = new Dictionary<string, float>();

    public void ReportAchievement(string achievementId, float percent)
    {
        if (!Reported.TryGetValue(achievementId, out float old) || percent > old) Reported[achievementId] = percent;
        Debug.Log("GameCenter: achievement " + achievementId + " " + percent + "%");
    }

    public bool ShowDefaultAchievementCompletionBanner(string achievementId)
    {
        Debug.Log("GameCenter: achievement " + achievementId + " completed");
        return true;
    }

    public float GetProgress(string achievementId) { return Reported.TryGetValue(achievementId, out float p) ? p : 0f; }
}
