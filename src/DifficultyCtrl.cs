/*
 * Keeps the difficulty set by BtnEasy, BtnNormal or BtnHard. BtnStart copies it and
 * LevelSelectCtrl.self's level name into GM, logs both and calls loadScene.Init(0.5f). Awake makes
 * self the last instance awoken.
 */
using UnityEngine;

public class DifficultyCtrl : MonoBehaviour
{
    public static DifficultyCtrl self;
    public Difficulty current;
    public LoadScene loadScene;

    void Awake()
    {
        self = this;
    }

    void BtnEasy()
    {
        current = Difficulty.Easy;
    }

    void BtnNormal()
    {
        current = Difficulty.Normal;
    }

    void BtnHard()
    {
        current = Difficulty.Hard;
    }

    void BtnStart()
    {
        GM.difficulty = current;
        GM.currentSceneName = LevelSelectCtrl.self.level.levelName;
        Debug.Log("start " + GM.currentSceneName + " " + current);
        loadScene.Init(0.5f);
    }
}
