using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A clean world for each test: no objects, time 0, a new PlayerPrefs file that GM loads anew.
public static class World
{
    public static void Reset()
    {
        EngineHost.Reset();
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".json");
        AchievementCtrl.curAch = null; // the achievements are loaded once a run
        typeof(GM).GetField("isLoaded", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, false);
    }

    /// <summary>Starts the program as the host does, with the named scene.</summary>
    public static void Load(string scene)
    {
        Reset();
        Scenes.Start(scene);
    }
}
