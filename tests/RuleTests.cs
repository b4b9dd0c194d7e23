/*
 * Checks game scripts through the shared GameTest base. Each test builds objects with Add and Obj
 * and wires their public fields. It then runs Frames, drives touches and keys through Engine.Touch
 * and Key, and asserts on active flags, Time.timeScale, Scene and the Counters results. Static
 * values such as Time.timeScale and Spikes.playerIsDead carry from one step of a test into its
 * later assertions.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void MenuScriptsClearTheRunCountersOnlyWhenAllTheyLookForAreThere()
    {
        var (deaths, timer, coins) = Counters();
        // With the timer gone, the first two menu scripts leave deaths and coins in place; only
        // adding Play then clears coins, while deaths survives.
        UnityEngine.Object.Destroy(timer.gameObject);
        Frames();
        Add<MainMenuDestroy>();
        Add<ToLevel1>();
        Frames(2);
        Assert.True(deaths && coins);
        Add<Play>();
        Frames(2);
        Assert.False(coins);
        Assert.True(deaths);
    }

    [Fact]
    public void ToLevel1ClearsAllThreeCountersAndStartsLevel1WithTimeRunning()
    {
        var (deaths, timer, coins) = Counters();
        Add<ToLevel1>();
        Frames(2);
        Assert.False(deaths || timer || coins);
        // Time is zeroed after the counters are cleared, so the Return press shows that starting
        // Level1 sets timeScale back to 1.
        Time.timeScale = 0;
        Key(KeyCode.Return);
        Assert.Equal(("Level1", 1f), (Scene, Time.timeScale));
    }

    [Fact]
    public void ToMainMenuKeepsStoppedTimeOnMButRestartsItOnBack()
    {
        Add<ToMainMenu>();
        Frames();
        Time.timeScale = 0;
        Key(KeyCode.M);
        Assert.Equal(("MainMenu", 0f), (Scene, Time.timeScale));
        // Time is still 0 from the M press here, so calling Back directly on a fresh ToMainMenu is
        // what brings timeScale to 1.
        Add<ToMainMenu>().Back();
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void GameOverPanelWaitsForRealTimeEvenWithTimeStopped()
    {
        var trap = Add<GameOve2Secondsr>();
        trap.gameOver = Obj(active: false);
        trap.cube = Obj("player");
        Frames();
        // The first touch comes from an object other than cube: seven frames later time still
        // runs, the panel is hidden and cube survives.
        Engine.Touch(Obj(), trap.gameObject);
        Frames(7);
        Assert.Equal((1f, false), (Time.timeScale, trap.gameOver.activeSelf));
        Assert.True(trap.cube);
        Engine.Touch(trap.cube, trap.gameObject);
        // Six frames after cube's touch, time is stopped and cube is gone but the panel is still
        // off; one more frame turns it on, so its wait keeps counting while timeScale is 0.
        Frames(6);
        Assert.Equal((0f, false), (Time.timeScale, trap.gameOver.activeSelf));
        Assert.False(trap.cube);
        Frames();
        Assert.True(trap.gameOver.activeSelf);
    }

    [Fact]
    public void Level4TrapAlsoHidesTheFakeFinishText()
    {
        var deaths = Counters().deaths;
        var trap = Add<GameOverLvl4>();
        // The explosion is a ParticleSystem on a prefab, so finding "explosion" after the touch
        // shows a copy was spawned.
        trap.explosion = Engine.Prefab(Obj("explosion")).AddComponent<ParticleSystem>();
        (trap.gameOver, trap.FakeFinishText, trap.RForRestartButton) = (Obj(active: false), Obj(), Obj());
        var player = Obj("player");
        Frames();
        Engine.Touch(player, trap.gameObject);
        Frames(7);
        Assert.Equal((false, false, true), (trap.FakeFinishText.activeSelf, trap.RForRestartButton.activeSelf, trap.gameOver.activeSelf));
        Assert.Equal(1, deaths.deathCounter);
        Assert.False(player);
        Assert.NotNull(Find("explosion"));
    }

    [Fact]
    public void SpikesStopTimeAndShowThePanelAtOnceOnlyForThePlayer()
    {
        var spikes = Add<Spikes>();
        spikes.gameOver = Obj(active: false);
        spikes.cube = Obj("player");
        Frames();
        Engine.Touch(Obj(), spikes.gameObject);
        Frames();
        Assert.Equal((false, 1f, false), (spikes.gameOver.activeSelf, Time.timeScale, Spikes.playerIsDead));
        Assert.True(spikes.cube);
        // No frame runs before these asserts, so the panel and stopped time come straight from the
        // touch; cube is only gone after the next frame.
        Engine.Touch(spikes.cube, spikes.gameObject);
        Assert.Equal((true, 0f), (spikes.gameOver.activeSelf, Time.timeScale));
        Assert.True(Spikes.playerIsDead);
        Frames();
        Assert.False(spikes.cube);
    }

    [Theory]
    [InlineData(typeof(PlayerController), KeyCode.UpArrow, KeyCode.W)]
    [InlineData(typeof(playerControllerUPsideDown), KeyCode.DownArrow, KeyCode.S)]
    public void ExtraJumpsAreSpentInTheAirAndRefilledOnTheGround(Type type, KeyCode key, KeyCode other)
    {
        // Runner is a non-public static generic on GameTest, so it is reached by reflection and
        // closed over the row's controller type.
        var player = (GameObject)typeof(GameTest).GetMethod("Runner", BindingFlags.NonPublic | BindingFlags.Static)
            .MakeGenericMethod(type).Invoke(null, null);
        var body = player.GetComponent<Rigidbody2D>();
        // Jumps places the player at height y, zeroes its velocity, presses k and reports whether
        // vertical velocity became exactly 7.
        bool Jumps(KeyCode k, float y)
        {
            player.transform.position = new Vector3(0, y);
            body.velocity = new Vector2(0, 0);
            Key(k);
            return body.velocity.y == 7f;
        }
        // At height 10 the first press jumps but a second fails; at 0 it jumps again, and after
        // one frame a press at 10 works once more.
        Assert.True(Jumps(key, 10));
        Assert.False(Jumps(other, 10));
        Assert.True(Jumps(other, 0));
        Frames();
        Assert.True(Jumps(key, 10));
        // The field is set by reflection because the type comes from the row; afterwards a press
        // at 0 still jumps but one at 10 does not.
        type.GetField("extraJumpsValues").SetValue(player.GetComponent<MonoBehaviour>(), 0);
        Frames();
        Assert.True(Jumps(key, 0));
        Assert.False(Jumps(key, 10));
    }

    [Fact]
    public void SpawnerPicksCoinValuesInTheWeights54331()
    {
        // A fixed seed makes the 3200 draws repeat identically on every run.
        UnityEngine.Random.InitState(7);
        var spawner = Add<RandomSpawnScript>();
        spawner.SpawnRate = 0;
        var tags = new[] { "1", "5", "10", "50", "100" };
        var coins = tags.Select(tag => Engine.Prefab(Obj(tag))).ToArray();
        (spawner.Coin1, spawner.Coin5, spawner.Coin10, spawner.Coin50, spawner.Coin100) = (coins[0], coins[1], coins[2], coins[3], coins[4]);
        var counts = new int[5];
        for (int n = 0; n < 3200; n++)
        {
            Frames();
            for (int i = 0; i < 5; i++)
            {
                var coin = Find(tags[i]);
                if (coin) { counts[i]++; coin.SetActive(false); }
            }
        }
        // The total of 3200 means each of the 3200 frames yields exactly one coin.
        Assert.Equal(3200, counts.Sum());
        // The weights sum to 16, so each unit is 200 coins; the expected counts are about 1000,
        // 800, 600, 600 and 200.
        Assert.Equal(new[] { 5, 4, 3, 3, 1 }, counts.Select(c => (int)Math.Round(c / 200.0)));
    }

    [Fact]
    public void PlatformTrapsTellThePlayerFromOtherTouches()
    {
        var appear = Add<PlatformAppears>();
        (appear.Platform, appear.Platform1) = (Obj(active: false), Obj(active: false));
        var timed = Add<platformDissaprearingAfterSomeTIme>();
        timed.Platform = Obj();
        var vanish = Add<PatformDisapears>();
        vanish.Platform = Obj();
        var spike = Add<appearingSpike>();
        spike.Spike = Obj(active: false);
        Frames();
        // Each trap is touched by a non-player object; eight frames later all four platforms and
        // the spike keep their starting states.
        foreach (var part in new MonoBehaviour[] { appear, timed, vanish, spike }) Engine.Touch(Obj(), part.gameObject);
        Frames(8);
        Assert.Equal((false, false, true), (appear.Platform.activeSelf, appear.Platform1.activeSelf, timed.Platform.activeSelf));
        Assert.Equal((true, false), (vanish.Platform.activeSelf, spike.Spike.activeSelf));
    }
}
