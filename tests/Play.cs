/*
 * Shared harness for the scene tests. Begin resets PlayerPrefs, seeds Unity's random generator and
 * starts Host, and the other helpers wrap Host commands and lookups. Until polls in 0.02 s steps,
 * and Summon, Clear and Wave build on it.
 */
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    protected static void Begin(int scene, params (string key, int value)[] prefs) {
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        // A fixed seed makes spawns and wave buffs repeat between runs.
        UnityEngine.Random.InitState(7);
        Host.Start();
        if (scene > 0) Engine.Load(scene);
    }

    protected static void Go(params string[] lines) {
        foreach (var line in lines) Host.Run(line);
    }

    protected static T Get<T>(string path) => Host.Find(path).GetComponent<T>();
    protected static string Text(string path) => Get<TMP_Text>(path).text;
    protected static bool Active(string path) => Host.Find(path).activeInHierarchy;
    protected static game Game => Get<game>("Main Camera");
    protected static playerStat Stat => Get<playerStat>("Player");
    protected static enemy Wolf => Get<enemy>("werewolf(Clone)");
    protected static object Private(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

    /// <summary>
    /// Waits at most frames × 0.02 s (5000 by default, so 100 s), then checks once more so that a
    /// timeout fails the test.
    /// </summary>
    protected static void Until(Func<bool> done, int frames = 5000) {
        for (int i = 0; i < frames && !done(); i++) Go("wait 0.02");
        Assert.True(done());
    }

    protected static void Summon() {
        Go("press N");
        Until(() => Host.Find("werewolf(Clone)"));
    }

    protected static void Hit(string sword = "woodSword") =>
        Go($"touch Player/rotate/{sword} werewolf(Clone)", "click", "wait 1.1");

    protected static void Clear() =>
        Until(() => {
            // Each poll swings at any werewolf still present, and the 1.1 s wait covers the swing.
            if (Host.Find("werewolf(Clone)")) Hit();
            return !Game.inGame;
        });

    protected static void Wave() {
        Go("press N");
        Clear();
    }

    protected static float X => Host.Find("Player").transform.position.x;
}
