using System;
using System.Collections.Generic;
using UnityEngine;

// The scene files the engine would load, as code: each builder creates what its scene holds.
public static partial class Scenes
{
    static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

    static Scenes()
    {
        builders["Menu"] = BuildMenu;
        builders["BattleTest"] = BuildBattleTest;
    }

    /// <summary>The first scene (the object holding KMDontDestroy), then the named scene.</summary>
    public static void Start(string scene)
    {
        EngineHost.SceneBuilder = Build;
        GameObject root = new GameObject("KMDontDestroy");
        root.AddComponent<KMDontDestroy>();
        // A level named on the command line stands for the menu's start button.
        if (scene != "Menu")
            GM.currentSceneName = scene;
        EngineHost.LoadScene(scene);
        EngineHost.Step();
    }

    public static void Build(string name)
    {
        Action builder;
        if (builders.TryGetValue(name, out builder))
            builder();
        else if (name.StartsWith("Level_"))
            BuildLevel(name);
        else
            Debug.LogError("no scene named " + name);
    }

    static partial void BuildMenuScene();

    static void BuildMenu()
    {
        NewCamera();
        BuildMenuScene();
    }

    static partial void BuildLevelScene(string name);

    static void BuildLevel(string name)
    {
        NewCamera();
        BuildLevelScene(name);
    }

    static partial void BuildBattleTestScene();

    static void BuildBattleTest()
    {
        NewCamera();
        BuildBattleTestScene();
    }

    /// <summary>The camera looks straight down on the ground plane.</summary>
    public static Camera NewCamera()
    {
        GameObject go = new GameObject("Main Camera");
        go.transform.position = new Vector3(0, 30, 0);
        Camera cam = go.AddComponent<Camera>();
        cam.orthographic = true;
        cam.orthographicSize = 20;
        return cam;
    }
}
