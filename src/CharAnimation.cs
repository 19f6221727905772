using UnityEngine;

/// <summary>
/// 动作控制 on the model that holds the Animation: plays the clips by name for its LifeBody.
/// Each clip gets its layer and wrap mode from SetUpByName when it is played, and the speed of
/// the body's speedScale.
/// </summary>
public abstract class CharAnimation : MonoBehaviour
{
    public LifeBody target; // the unit above the model
    public float speedScale = 1f;
    public string currentName = "idle"; // the clip played last

    protected Animation anim;

    void Awake()
    {
        anim = GetComponent<Animation>();
        // The model sits on or under its LifeBody.
        for (Transform t = transform; target == null && t != null; t = t.parent)
            target = t.GetComponent<LifeBody>();
    }

    void Update()
    {
        UpdateState();
    }

    public void SetAnimSpeed(float speed)
    {
        speedScale = speed;
        if (anim[currentName] != null)
            anim[currentName].speed = speed;
    }

    public void AnimSetting(string name, int layer, WrapMode mode)
    {
        anim[name].layer = layer;
        anim[name].wrapMode = mode;
    }

    /// <summary>
    /// Cross-fades to the clip unless it is already playing, so it can be called every frame.
    /// </summary>
    public void RePlaceAnim(string name, float fade = 0.3f)
    {
        SetUp(name);
        if (!anim.IsPlaying(name))
            anim.CrossFade(name, fade);
        currentName = name;
    }

    public void DefaultPlay(string name)
    {
        SetUp(name);
        anim.Play(name);
        currentName = name;
    }

    /// <summary>
    /// Stops every clip first, so the clip starts again from its beginning.
    /// </summary>
    public void PlayAfterStop(string name)
    {
        anim.Stop();
        DefaultPlay(name);
    }

    void SetUp(string name)
    {
        // A clip the model lacks is left to the engine, which plays nothing.
        if (anim[name] == null)
            return;
        SetUpByName(name);
        anim[name].speed = speedScale;
    }

    protected virtual void UpdateState() { }

    protected virtual void SetUpByName(string name) { }
}
