/*
 * Animation driver for towers. It keeps playback speed matched to the target's speedScale and maps
 * clip names to states. Because attack is checked first, a name holding both attack and idle
 * becomes Attack.
 */
using UnityEngine;

public class TowerAnim : CharAnimation
{

    protected override void UpdateState ()
    {
        // Speed is pushed only on change; speedScale going from 1 to 0.5 causes one SetAnimSpeed
        // call.
        if (target.baseStat.speedScale != speedScale) {
            SetAnimSpeed(target.baseStat.speedScale);
        }
    }

    protected override void SetUpByName (string name)
    {
        if (name.Length < 1)
            return;
        if (name.Contains("attack")) {
            AnimSetting(name,(int)CharState.Attack,WrapMode.Once);
        }
        else if (name.Contains("dead")) {
            AnimSetting(name,(int)CharState.Death,WrapMode.Once);
        }
        else if (name.Contains("idle")) {
            AnimSetting(name,(int)CharState.Idle,WrapMode.Once);
        }
    }
}
