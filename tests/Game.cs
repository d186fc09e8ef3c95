// Test helper: starts the game through the example's scene builders, as a fresh program would,
// and runs the example's commands.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".prefs");

    // The game's statics as at a program start, the given saved values, then the scene loaded.
    public static void Open(string scene, params (string key, object value)[] saved)
    {
        foreach (Type t in typeof(Menu_RCS).Assembly.GetTypes())
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        File.Delete(prefsFile);
        Scenes.Register();
        Engine.Reset(prefsFile);
        foreach (var (key, value) in saved)
        {
            if (value is int i) PlayerPrefs.SetInt(key, i);
            else PlayerPrefs.SetFloat(key, Convert.ToSingle(value));
        }
        UnityEngine.Random.InitState(7);
        Engine.Load(scene);
    }

    public static void Do(params string[] commands)
    {
        foreach (string c in commands) Play.Run(c);
    }

    public static GameObject Obj(string name) { return GameObject.Find(name); }
    public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
}
