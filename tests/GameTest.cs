using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, empty PlayerPrefs and Time.timeScale 1, with the example's scenes.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Scenes.Register();
    }

    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    /// <summary>A tap on a button: its handler runs, then the frame it happened in.</summary>
    protected static void Tap(Action handler)
    {
        handler();
        Engine.Frame();
    }

    protected static void Hold(KeyCode key, float seconds)
    {
        Engine.Hold(key);
        Engine.Run(seconds);
        Engine.Release(key);
    }

    protected static GameObject Find(string name) => Engine.Objects.Last(go => go.name == name);
    protected static bool Exists(string name) => Engine.Objects.Any(go => go.name == name);
    protected static T Get<T>(string name) => Find(name).GetComponent<T>();
    protected static bool Active(string name) => Find(name).activeInHierarchy;
    protected static string Text(string name) => Get<Text>(name).text;
    protected static string Playing(string name) => Get<AudioSource>(name).playingClip?.name;
    protected static Button Buttons => Get<Button>("script_manager");
    protected static storescript Store => Get<storescript>("script_manager");
    protected static Product_Script Shop => Get<Product_Script>("script_manager");
    protected static Movement Player => Get<Movement>("player");

    /// <summary>A zombie3 from the right spawner, as the timer's right spawn makes one.</summary>
    protected static Zombies SpawnRight()
    {
        Get<enemyspawnright>("EnrmyspawnR").Zombie3();
        return Get<Zombies>("zombie3(Clone)");
    }

    protected static Zombies SpawnLeft()
    {
        Get<enemyspawnleft>("EnrmyspawnL").Zombie3();
        return Get<Zombies>("zombie3(Clone)");
    }
}
