/*
 * Configures legacy Animation clips for an enemy and keeps their playback speed in step with the
 * target's stat. Each frame, Update calls UpdateState, which re-applies baseStat.speedScale only
 * when it differs from the current speed. SetUpByName sets a clip's wrap mode by substrings of its
 * name.
 */
using UnityEngine;

public class EnemyAnim : CharAnimation {
    protected Enemy mEnemy;
    /// <summary>
    /// Fetched once with GetComponent on first access and then cached.
    /// </summary>
    protected Enemy enemy {
        get {
            if (mEnemy == null)
                mEnemy = GetComponent<Enemy>();
            return mEnemy;
        }
    }

    // Update is called once per frame
    void Update() {
        UpdateState();
    }

    protected override void UpdateState() {
        if (target.baseStat.speedScale != speedScale)
        {
            SetAnimSpeed(target.baseStat.speedScale);
        }
    }

    protected override void SetUpByName(string name) {
        if (name.Length < 1)
            return;
        // The order matters because the first matching substring wins, so a name containing both
        // "attack0" and "dead" is set up as an attack. Empty names, and names matching none of the
        // substrings, get no setting.
        if (name.Contains("attack0"))
        {
            AnimSetting(name, 1, WrapMode.Once);
        }
        else if (name.Contains("dead"))
        {
            AnimSetting(name, 2, WrapMode.Once);
        }
        else if (name.Contains("walk"))
        {
            AnimSetting(name, 0, WrapMode.Loop);
        }
        else if (name.Contains("underA"))
        {
            AnimSetting(name, 1, WrapMode.Once);
        }
        else if (name.Contains("idle"))
        {
            AnimSetting(name, 0, WrapMode.Loop);
        }
    }
}
