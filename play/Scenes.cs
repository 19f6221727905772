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
        root.AddComponent<KMEncrypt>();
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

    // Helpers the scene builders share.

    /// <summary>An empty prefab root, taken out of the scene before any component is added.</summary>
    static GameObject Prefab(string name)
    {
        GameObject go = new GameObject(name);
        EngineHost.MakePrefab(go);
        return go;
    }

    /// <summary>A weapon of data/equipStat: a blank model, in the hero's hand in battle and in the menu.</summary>
    static GameObject WeaponModel(string name)
    {
        GameObject go = Prefab(name);
        go.AddComponent<MeshRenderer>();
        return go;
    }

    /// <summary>A child at localPos, on its own (default) layer.</summary>
    static GameObject Child(GameObject parent, string name, Vector3 localPos)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        go.transform.localPosition = localPos;
        return go;
    }

    /// <summary>A child on its parent's layer (a root when parent is null), active or not.</summary>
    static GameObject Obj(GameObject parent, string name, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
            go.layer = parent.layer;
        }
        go.SetActive(active);
        return go;
    }

    static UILabel Label(GameObject parent, string name, string text = "")
    {
        UILabel l = Obj(parent, name).AddComponent<UILabel>();
        l.text = text;
        return l;
    }

    /// <summary>A menu button: a collider, and a message to target when functionName is given.</summary>
    static GameObject MenuButton(GameObject parent, string name, GameObject target, string functionName)
    {
        GameObject go = Obj(parent, name);
        go.AddComponent<BoxCollider>();
        if (functionName != null)
        {
            UIButtonMessage m = go.AddComponent<UIButtonMessage>();
            m.target = target;
            m.functionName = functionName;
        }
        return go;
    }

    /// <summary>A projectile prefab of the given side.</summary>
    static P ProjPrefab<P>(LifeBodyType side, string name, float speed, float radius, float destoryTime) where P : Projectile
    {
        P p = Prefab(name).AddComponent<P>();
        p.selfType = side;
        p.speed = speed;
        p.radius = radius;
        p.destoryTime = destoryTime;
        return p;
    }
}
