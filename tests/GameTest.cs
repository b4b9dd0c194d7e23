using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Makes objects as the example does; every test starts on an empty engine.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Reset();
        Pause.GameIsPaused = false;
        ToNextLevel.LevelIsComplete = false;
        Spikes.playerIsDead = false;
    }

    protected static GameObject Obj(string tag = "Untagged", bool active = true)
    {
        var go = new GameObject(tag) { tag = tag };
        go.SetActive(active);
        return go;
    }

    protected static T Add<T>(string tag = "Untagged") where T : Component, new() => Obj(tag).AddComponent<T>();

    protected static MonoBehaviour Add(Type type) =>
        (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(Obj(), null);

    protected static void Call(object target, string method) => target.GetType().GetMethod(method).Invoke(target, null);

    protected static void Frames(int count = 1, float seconds = 0.125f)
    {
        for (int i = 0; i < count; i++) Engine.Frame(seconds);
    }

    protected static void Key(KeyCode key)
    {
        Engine.Press(key);
        Frames();
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static GameObject Find(string tag) => GameObject.FindGameObjectWithTag(tag);

    protected static string TextOf(string tag) => Find(tag).GetComponent<Text>().text;

    /// <summary>The texts that the run counters look up in every scene.</summary>
    protected static void Texts()
    {
        foreach (var tag in new[] { "deathCounterText", "timerText", "coinCounterText" }) Add<Text>(tag);
    }

    /// <summary>The run counters, kept through scene loads, with this scene's texts.</summary>
    protected static (DeathCounter deaths, GoodTimer timer, CoinScoreTExt coins) Counters()
    {
        Texts();
        var counters = (Add<DeathCounter>("deathCounter"), Add<GoodTimer>("timer"), Add<CoinScoreTExt>("coinCounter"));
        Frames();
        return counters;
    }

    /// <summary>A player of the given controller type, standing on ground of layer 8.</summary>
    protected static GameObject Runner<T>() where T : MonoBehaviour, new()
    {
        Add<Collider2D>().gameObject.layer = 8;
        var player = Obj("player");
        dynamic controller = player.AddComponent<T>();
        player.AddComponent<Rigidbody2D>();
        controller.dust = player.AddComponent<ParticleSystem>();
        controller.explosion = Engine.Prefab(Obj("explosion")).AddComponent<ParticleSystem>();
        controller.groundCheck = player.transform;
        controller.checkRadius = 0.5f;
        controller.whatIsGround = (LayerMask)(1 << 8);
        controller.jumpForce = 7f;
        controller.extraJumpsValues = 1;
        Frames();
        return player;
    }
}
