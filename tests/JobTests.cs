using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job, played through the game's scripts.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void MainMenuClearsTheLastRunAndReturnStartsLevel1()
    {
        Counters();
        Engine.Scenes["MainMenu"] = () => { Add<Play>(); Add<MainMenuDestroy>(); };
        UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
        Frames(2);
        Assert.Null(Find("deathCounter"));
        Assert.Null(Find("timer"));
        Assert.Null(Find("coinCounter"));
        Key(KeyCode.Return);
        Assert.Equal("Level1", Scene);
    }

    [Fact]
    public void PlayerRunsFlipsJumpsAndExplodesAfterAKillZone()
    {
        var player = Runner<PlayerController>();
        Engine.SetAxis("Horizontal", -1f);
        Frames();
        Assert.Equal(-10f, player.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(-1f, player.transform.localScale.x);
        Assert.True(player.GetComponent<ParticleSystem>().isPlaying);
        Key(KeyCode.UpArrow);
        Assert.Equal(7f, player.GetComponent<Rigidbody2D>().velocity.y);
        Engine.Touch(player, Obj());
        Assert.Null(Find("explosion"));
        Engine.Touch(player, Obj("KillZone"));
        Assert.NotNull(Find("explosion"));
    }

    [Fact]
    public void UpsideDownPlayerJumpsOnDownOrS()
    {
        var player = Runner<playerControllerUPsideDown>();
        var body = player.GetComponent<Rigidbody2D>();
        Engine.SetAxis("Horizontal", 1f);
        Key(KeyCode.UpArrow);
        Assert.Equal(10f, body.velocity.x);
        Assert.Equal(0f, body.velocity.y);
        Key(KeyCode.S);
        Assert.Equal(7f, body.velocity.y);
        Engine.Touch(player, Obj("KillZone"));
        Assert.NotNull(Find("explosion"));
    }

    [Fact]
    public void TrapRemovesThePlayerCountsTheDeathAndShowsGameOver()
    {
        var deaths = Counters().deaths;
        var trap = Add<GameOverScript>();
        trap.explosion = Engine.Prefab(Obj("explosion")).AddComponent<ParticleSystem>();
        trap.gameOver = Obj(active: false);
        trap.RForRestartButton = Obj();
        var player = Obj("player");
        Frames();
        Engine.Touch(Obj(), trap.gameObject);
        Engine.Touch(player, trap.gameObject);
        Frames(6);
        Assert.False(player);
        Assert.True(trap.explosion.isPlaying);
        Assert.NotNull(Find("explosion"));
        Assert.Equal(1, deaths.deathCounter);
        Assert.False(trap.RForRestartButton.activeSelf);
        Assert.False(trap.gameOver.activeSelf);
        Frames();
        Assert.True(trap.gameOver.activeSelf);

        var white = Add<GameOve2Secondsr>();
        white.gameOver = Obj(active: false);
        white.cube = Obj("whiteplayer");
        Frames();
        Engine.Touch(white.cube, white.gameObject);
        Frames();
        Assert.Equal((0f, false), (Time.timeScale, (bool)white.cube));
    }

    [Theory]
    [InlineData(typeof(RestartLvl), "player", "restartLvl", "", "spikeLvl1")]
    [InlineData(typeof(RestartLvl2), "player", "restartLvl2", "platform1", "platform2 platform3")]
    [InlineData(typeof(REstartLvl3NEW), "player", "restartLvl3", "Platform1 Platform2 Platform3 Platform4", "spike")]
    [InlineData(typeof(REstartLvl4NEW), "player", "restartLvl4", "fakeFlag", "finishFlag")]
    [InlineData(typeof(REstartLvl5NEW), "player", "RestartLvl5", "Platform1 Platform2 Platform3", "Spike Spike2")]
    [InlineData(typeof(REstartLvl6NEW), "player", "RestartLvl6", "", "Spike1 Spike2")]
    [InlineData(typeof(REstartLvl7NEW), "player", "RestartLvl7", "", "Platform1 Platform2 Platform3")]
    [InlineData(typeof(REstartLvl8NEW), "whiteplayer", "RestartLvl7", "Platform1 Platform2 Flag bottomArrow2", "Spike Platform3 YouThoughtText bottomArrow")]
    [InlineData(typeof(REstartLvl9NEW), "whiteplayer", "RestartLvl7", "Platform1", "Spike")]
    [InlineData(typeof(REstartLvl10NEW), "whiteplayer", "RestartLvl10", "", "")]
    public void RestartInPlaceRespawnsAtStartAndPutsTheLevelBack(Type type, string playerTag, string button, string shown, string hidden)
    {
        var deaths = Counters().deaths;
        var restarter = Add(type);
        GameObject Field(string name) => (GameObject)type.GetField(name).GetValue(restarter);
        foreach (var name in (shown + " " + hidden + " GOpanel RForRestartButton").Split(' ', StringSplitOptions.RemoveEmptyEntries))
            type.GetField(name).SetValue(restarter, Obj());
        type.GetField("player").SetValue(restarter, Engine.Prefab(Obj(playerTag)));
        Obj("Start").transform.position = new Vector3(3, 4);
        var player = Obj(playerTag);
        Frames();
        foreach (var (byButton, alive) in new[] { (false, true), (true, false), (true, true), (false, false) })
        {
            if (!alive) { UnityEngine.Object.Destroy(Find(playerTag)); Frames(2); }
            foreach (var name in shown.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Field(name).SetActive(false);
            foreach (var name in hidden.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Field(name).SetActive(true);
            Field("GOpanel").SetActive(true);
            Field("RForRestartButton").SetActive(false);
            Time.timeScale = 0;
            int before = deaths.deathCounter;
            if (byButton) { Call(restarter, button); Frames(); } else Key(KeyCode.R);
            Assert.Equal(before + (alive ? 1 : 0), deaths.deathCounter);
            Assert.False(player);
            player = Find(playerTag);
            Assert.Equal(3f, player.transform.position.x);
            Assert.Equal(4f, player.transform.position.y);
            Assert.False(Field("GOpanel").activeSelf);
            Assert.True(Field("RForRestartButton").activeSelf);
            Assert.Equal(1f, Time.timeScale);
            foreach (var name in shown.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Assert.True(Field(name).activeSelf, name);
            foreach (var name in hidden.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Assert.False(Field(name).activeSelf, name);
        }
    }

    [Theory]
    [InlineData(typeof(REstartLVl6FM), "Level6part1", "restartLvl6")]
    [InlineData(typeof(RestartLvl7FM), "Level7part2", "restartLvl7")]
    [InlineData(typeof(RestartLvl8), "Level8", "restartLvl8")]
    [InlineData(typeof(RestartLvl9), "Level9", "restartLvl9")]
    [InlineData(typeof(RestartLvl10), "Level10", "restartLvl10")]
    public void RestartByReloadCountsADeathOnlyWhileAlive(Type type, string scene, string button)
    {
        var deaths = Counters().deaths;
        int loads = 0;
        MonoBehaviour restarter = Add(type);
        Engine.Scenes[scene] = () => { loads++; restarter = Add(type); Texts(); };
        var player = Obj("player");
        Frames();
        Time.timeScale = 0;
        Key(KeyCode.R);
        Assert.Equal((scene, 1, 1, 1f), (Scene, loads, deaths.deathCounter, Time.timeScale));
        Assert.False(player);
        Assert.True(deaths);
        Frames();
        Time.timeScale = 0;
        Call(restarter, button);
        Frames();
        Assert.Equal((2, 1, 1f), (loads, deaths.deathCounter, Time.timeScale));
    }

    [Theory]
    [InlineData(typeof(ToNextLevel))]
    [InlineData(typeof(ToLevel2))]
    [InlineData(typeof(goodtimerlvl2))]
    public void TouchingTheFinishShowsTheNextLevelPanelAndStopsTime(Type type)
    {
        var finish = (ToNextLevel)Add(type);
        finish.nextLevel = Obj(active: false);
        finish.RForRestartButtonNO = Obj();
        finish.FAkeFinishTExt = Obj();
        Frames();
        Engine.Touch(Obj(), finish.gameObject);
        Assert.False(finish.nextLevel.activeSelf);
        Engine.Touch(Obj("player"), finish.gameObject);
        Assert.True(finish.nextLevel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(ToNextLevel.LevelIsComplete);
        Assert.False(finish.FAkeFinishTExt.activeSelf);
        Assert.False(finish.RForRestartButtonNO.activeSelf);
    }

    [Theory]
    [InlineData(typeof(ToLevel2), "Level2", "toLevel2")]
    [InlineData(typeof(ToLevel3), "Level3", "toLevel3")]
    [InlineData(typeof(ToLevel4), "Level4", "toLevel4")]
    [InlineData(typeof(ToLevel5), "Level5", "toLevel5")]
    [InlineData(typeof(ToLevel6), "Level6part1", "toLevel6")]
    [InlineData(typeof(ToLevel7), "Level7part2", "toLevel7")]
    [InlineData(typeof(Tolevel8), "Level8", "toLevel8")]
    [InlineData(typeof(ToLevel9), "Level9", "toLevel9")]
    [InlineData(typeof(ToLevel10), "Level10", "toLevel10")]
    [InlineData(typeof(ToXube10), "Xube1.0", "toEnd")]
    [InlineData(typeof(testenter), "Level2", "")]
    [InlineData(typeof(nextLvlEnter), "Level2", "")]
    [InlineData(typeof(ToLevel6part2), "Level6part2", "touch")]
    [InlineData(typeof(ToLevel7part2), "Level7", "touch")]
    [InlineData(typeof(ToLevel9part2), "Level9part2", "touch")]
    public void EachWayOutLoadsTheSceneItNames(Type type, string scene, string button)
    {
        var door = Add(type);
        Frames();
        if (button == "touch")
        {
            Engine.Touch(Obj(), door.gameObject);
            Frames();
            Assert.Equal("", Scene ?? "");
            Engine.Touch(Obj("player"), door.gameObject);
            Frames();
            Assert.Equal(scene, Scene);
            return;
        }
        Key(KeyCode.Return);
        Assert.Equal(scene, Scene);
        if (button == "") return;
        Engine.Reset();
        door = Add(type);
        Time.timeScale = 0;
        Call(door, button);
        Frames();
        Assert.Equal((scene, 1f), (Scene, Time.timeScale));
    }

    [Fact]
    public void RunTotalsSurviveSceneLoadsAndShowOnEachScenesTexts()
    {
        var (deaths, timer, coins) = Counters();
        deaths.deathCounter = 2;
        coins.CoinScore = 7;
        timer.counter = 60.125f;
        Engine.Scenes["Level2"] = Texts;
        UnityEngine.SceneManagement.SceneManager.LoadScene("Level2");
        Frames(8);
        Assert.Equal("2", TextOf("deathCounterText"));
        Assert.Equal("7", TextOf("coinCounterText"));
        Assert.Equal("1:1.12", TextOf("timerText"));
        Time.timeScale = 0;
        Frames();
        Assert.Equal(61.125f, timer.counter);
    }

    [Fact]
    public void CoinsDropFromTheSpawnerAndAddTheirValueOnAPlayerTouch()
    {
        var coins = Counters().coins;
        var spawner = Add<RandomSpawnScript>();
        spawner.transform.position = new Vector3(2, 5);
        spawner.Coin1 = spawner.Coin5 = spawner.Coin10 = spawner.Coin50 = spawner.Coin100 = Engine.Prefab(Obj("coin"));
        var value = spawner.Coin10.AddComponent<CoinVal>();
        value.coin = spawner.Coin10;
        value.coinVal = 10;
        Frames(2);
        var coin = Find("coin");
        Assert.Equal(5f, coin.transform.position.y);
        Engine.Touch(Obj(), coin);
        Assert.Equal(0, coins.CoinScore);
        Engine.Touch(Obj("player"), coin);
        Frames();
        Assert.Equal(10, coins.CoinScore);
        Assert.False(coin);
        Assert.Null(Find("coin"));
        Frames(15);
        Assert.NotNull(Find("coin"));
    }

    [Fact]
    public void EndScreenShowsTheRunTotalsAndRestoresTime()
    {
        var (deaths, timer, coins) = Counters();
        deaths.deathCounter = 3;
        coins.CoinScore = 42;
        timer.counter = 125.5f;
        Time.timeScale = 0;
        var final = Add<FinalTime>();
        var deathCount = Add<FinalDeathCounter>();
        var coinCount = Add<FInalCoinCounter>();
        final.timerText = Add<Text>();
        deathCount.deathCounterText = Add<Text>();
        coinCount.coinCounterText = Add<Text>();
        Frames();
        Assert.Equal("2:5:50", final.timerText.text);
        Assert.Equal("3", deathCount.deathCounterText.text);
        Assert.Equal("42", coinCount.coinCounterText.text);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void SpacePausesAndResumesAndShiftSlowsTime()
    {
        var pause = Add<Pause>();
        pause.pauseMenu = Obj(active: false);
        pause.RForRestartButton = Obj();
        Add<Slowmotion>();
        Key(KeyCode.Space);
        Assert.Equal((true, 0f, false), (pause.pauseMenu.activeSelf, Time.timeScale, pause.RForRestartButton.activeSelf));
        Key(KeyCode.Space);
        Assert.Equal((false, 1f, true), (pause.pauseMenu.activeSelf, Time.timeScale, pause.RForRestartButton.activeSelf));
        Key(KeyCode.LeftShift);
        Frames();
        Assert.Equal(0.3f, Time.timeScale);
        Engine.Release(KeyCode.LeftShift);
        Frames();
        Assert.Equal(1f, Time.timeScale);
    }

    [Theory]
    [InlineData(typeof(timerLvl1), "0:1.00", 0.5f)]
    [InlineData(typeof(timerLvl1AfterStart), "1:13.50", 1f)]
    [InlineData(typeof(timerLvl2), "1:13.50", 0.5f)]
    [InlineData(typeof(timerLvl3), "1:13.50", 0.5f)]
    [InlineData(typeof(timerLvl4), "1:13.50", 0.5f)]
    [InlineData(typeof(timerLvl5), "1:13.50", 0.5f)]
    [InlineData(typeof(timerLvl6), "1:13.50", 0.5f)]
    [InlineData(typeof(StartAt00), "1:2.50", 0f)]
    public void LevelClocksWriteMinutesAndSecondsWithTwoDecimals(Type type, string text, float timeScale)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Level");
        Frames(1, 62.5f);
        var clock = Add(type);
        type.GetField("timerText").SetValue(clock, Add<Text>());
        Frames(1, 10f);
        Time.timeScale = 0.5f;
        Frames(1, 2f);
        Assert.Equal(text, ((Text)type.GetField("timerText").GetValue(clock)).text);
        Assert.Equal(timeScale, Time.timeScale);
    }

    [Fact]
    public void PlatformsMoveVanishAndAppear()
    {
        var mover = Add<MovingPlatform>();
        mover.point1 = Obj().transform;
        (mover.point2 = Obj().transform).position = new Vector3(4, 0);
        mover.target = mover.point2;
        mover.speed = 2;
        var xs = new float[4];
        for (int i = 0; i < 4; i++) { Frames(1, 1f); xs[i] = mover.transform.position.x; }
        Assert.Equal(new[] { 2f, 4f, 2f, 0f }, xs);

        var player = Obj("player");
        var vanish = Add<PatformDisapears>();
        var later = Add<DestroyPlatformAfter2Seconds>();
        var timed = Add<platformDissaprearingAfterSomeTIme>();
        var appear = Add<PlatformAppears>();
        var spike = Add<appearingSpike>();
        vanish.Platform = later.Platform = timed.Platform = Obj();
        appear.Platform = Obj(active: false);
        appear.Platform1 = Obj(active: false);
        spike.Spike = Obj(active: false);
        Frames();
        foreach (var part in new MonoBehaviour[] { vanish, appear, spike }) Engine.Touch(player, part.gameObject);
        Assert.Equal((false, true, true, true), (vanish.Platform.activeSelf, appear.Platform.activeSelf, appear.Platform1.activeSelf, spike.Spike.activeSelf));
        vanish.Platform.SetActive(true);
        Time.timeScale = 0;
        Engine.Touch(player, later.gameObject);
        Frames(15);
        Assert.True(later.Platform.activeSelf);
        Frames();
        Assert.False(later.Platform.activeSelf);
        timed.Platform.SetActive(true);
        Engine.Touch(player, timed.gameObject);
        Frames(4);
        Assert.False(timed.Platform.activeSelf);

        spike.Spike.SetActive(false);
        Engine.Touch(Obj("whiteplayer"), spike.gameObject);
        Assert.True(spike.Spike.activeSelf);
    }

    [Fact]
    public void HintsShowAndHideAndTheFakeFinishSwapsFlags()
    {
        var player = Obj("player");
        var fake = Add<FakeFinish>();
        (fake.Dflag, fake.Aflag, fake.text) = (Obj(), Obj(active: false), Obj(active: false));
        var hint = Add<DissapearingTExtAfterSomeTime>();
        (hint.text, hint.pointyArrow) = (Obj(active: false), Obj(active: false));
        var arrow = Add<arrowGoneAfter1sec>();
        arrow.arrow = Obj();
        var sike = Add<sikeGoBackDissapears>();
        sike.text = Obj();
        Frames();
        foreach (var part in new MonoBehaviour[] { fake, hint, arrow, sike }) Engine.Touch(player, part.gameObject);
        Assert.Equal((false, true, true), (fake.Dflag.activeSelf, fake.Aflag.activeSelf, fake.text.activeSelf));
        Assert.Equal((true, true), (hint.text.activeSelf, hint.pointyArrow.activeSelf));
        Assert.False(sike.text.activeSelf);
        Frames();
        Assert.False(arrow.arrow.activeSelf);
        Frames(4);
        Assert.Equal((false, false), (hint.text.activeSelf, hint.pointyArrow.activeSelf));
        Engine.Touch(player, hint.gameObject);
        Frames(4);
        Assert.Equal((true, true), (hint.text.activeSelf, hint.pointyArrow.activeSelf));
        Frames();
        Assert.Equal((false, false), (hint.text.activeSelf, hint.pointyArrow.activeSelf));
    }

    [Fact]
    public void DyingParticlesGoTwoSecondsAfterTheirFirstFrame()
    {
        var particles = Add<DestroyDyingParticles>().gameObject;
        Frames(16);
        Assert.True(particles);
        Frames();
        Assert.False(particles);
    }
}
