// Plays the engine's part for one run: each scene's objects, created in code, and what a player does.
// All that happens is the game's own scripts at work; this only prints what the game shows.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Text finalTime = null, finalDeaths = null, finalCoins = null;

T Add<T>(string name, string tag = "Untagged") where T : Component, new() =>
    new GameObject(name) { tag = tag }.AddComponent<T>();

void Show(string step)
{
    string line = $"{step,-30} [{SceneManager.GetActiveScene().name}]";
    foreach (var tag in new[] { "timerText", "deathCounterText", "coinCounterText" })
        line += $" {tag}={GameObject.FindGameObjectWithTag(tag)?.GetComponent<Text>().text}";
    foreach (var tag in new[] { "GameOverPanel", "NextLevelPanel", "RestartPrompt", "player" })
        line += $" {tag}:{(GameObject.FindGameObjectWithTag(tag) ? "on" : "off")}";
    Debug.Log(line + $" timeScale={Time.timeScale}");
}

void Frames(int count)
{
    for (int i = 0; i < count; i++) Engine.Frame(0.1f);
}

void CounterTexts()
{
    Add<Text>("Timer", "timerText");
    Add<Text>("Deaths", "deathCounterText");
    Add<Text>("Coins", "coinCounterText");
}

Engine.Scenes["MainMenu"] = () =>
{
    Add<Play>("PlayButton");
    Add<MainMenuDestroy>("MenuCleaner");
};

Engine.Scenes["Level1"] = () =>
{
    Add<DeathCounter>("DeathCounter", "deathCounter");
    Add<GoodTimer>("GoodTimer", "timer");
    Add<CoinScoreTExt>("CoinCounter", "coinCounter");
    CounterTexts();

    var explosion = Engine.Prefab(new GameObject("Explosion")).AddComponent<ParticleSystem>();
    explosion.gameObject.AddComponent<DestroyDyingParticles>();
    var playerPrefab = Engine.Prefab(new GameObject("Player") { tag = "player" });
    playerPrefab.AddComponent<Rigidbody2D>();
    var controller = playerPrefab.AddComponent<PlayerController>();
    controller.dust = playerPrefab.AddComponent<ParticleSystem>();
    controller.explosion = explosion;
    controller.groundCheck = playerPrefab.transform;
    controller.checkRadius = 0.5f;
    controller.whatIsGround = 1 << 8;
    controller.jumpForce = 12f;
    controller.extraJumpsValues = 1;
    new GameObject("Ground") { layer = 8 }.AddComponent<Collider2D>().transform.position = new Vector3(0, -0.4f);
    new GameObject("StartPoint") { tag = "Start" }.transform.position = new Vector3(0, 0);
    Object.Instantiate(playerPrefab, new Vector3(0, 0), Quaternion.identity);

    var gameOverPanel = new GameObject("GameOverPanel") { tag = "GameOverPanel" };
    gameOverPanel.SetActive(false);
    var restartPrompt = new GameObject("RForRestart") { tag = "RestartPrompt" };
    var spike = Add<GameOverScript>("Spike", "KillZone");
    spike.explosion = explosion;
    spike.gameOver = gameOverPanel;
    spike.RForRestartButton = restartPrompt;
    spike.transform.position = new Vector3(5, 0);
    var restart = Add<RestartLvl>("Restarter");
    restart.GOpanel = gameOverPanel;
    restart.player = playerPrefab;
    restart.spikeLvl1 = spike.gameObject;
    restart.RForRestartButton = restartPrompt;

    GameObject Coin(int value)
    {
        var coin = Engine.Prefab(new GameObject("Coin" + value) { tag = "coin" }).AddComponent<CoinVal>();
        coin.coin = coin.gameObject;
        coin.coinVal = value;
        return coin.gameObject;
    }
    var spawner = Add<RandomSpawnScript>("CoinSpawner");
    spawner.Coin1 = Coin(1);
    spawner.Coin5 = Coin(5);
    spawner.Coin10 = Coin(10);
    spawner.Coin50 = Coin(50);
    spawner.Coin100 = Coin(100);

    var nextLevelPanel = new GameObject("NextLevelPanel") { tag = "NextLevelPanel" };
    nextLevelPanel.SetActive(false);
    var finish = Add<ToLevel2>("FinishFlag", "Finish");
    finish.nextLevel = nextLevelPanel;
    finish.RForRestartButtonNO = restartPrompt;
    finish.FAkeFinishTExt = new GameObject("FakeFinishText");
};

Engine.Scenes["Level2"] = () =>
{
    CounterTexts();
    Add<ToXube10>("NextLevelPanel", "NextLevelPanel");
};

Engine.Scenes["Xube1.0"] = () =>
{
    CounterTexts();
    finalTime = Add<Text>("FinalTimeText");
    finalDeaths = Add<Text>("FinalDeathsText");
    finalCoins = Add<Text>("FinalCoinsText");
    Add<FinalTime>("FinalTime").timerText = finalTime;
    Add<FinalDeathCounter>("FinalDeathCounter").deathCounterText = finalDeaths;
    Add<FInalCoinCounter>("FinalCoinCounter").coinCounterText = finalCoins;
};

SceneManager.LoadScene("MainMenu");
Frames(2);
Show("Main menu");

Engine.Press(KeyCode.Return);
Frames(2);
Show("Return: Level1 starts");

var player = GameObject.FindGameObjectWithTag("player");
Engine.SetAxis("Horizontal", 1f);
Frames(1);
Show($"Run right: v={player.GetComponent<Rigidbody2D>().velocity}");
Engine.Press(KeyCode.UpArrow);
Frames(1);
Show($"Jump: v={player.GetComponent<Rigidbody2D>().velocity}");
Frames(4);
Engine.SetAxis("Horizontal", 0f);

Engine.Touch(player, GameObject.FindGameObjectWithTag("KillZone"));
Frames(1);
Show("Touch the spike");
Frames(8);
Show("0.9 s later");

Engine.Press(KeyCode.R);
Frames(2);
Show("R: respawn at Start");

var coinTouched = GameObject.FindGameObjectWithTag("coin");
Debug.Log($"A {coinTouched.name} fell from the spawner");
Engine.Touch(GameObject.FindGameObjectWithTag("player"), coinTouched);
Frames(1);
Show($"Touch the {coinTouched.name}");

Engine.Touch(GameObject.FindGameObjectWithTag("player"), GameObject.FindGameObjectWithTag("Finish"));
Frames(1);
Show("Touch the finish flag");

Engine.Press(KeyCode.Return);
Frames(2);
Show("Return: next level");

Engine.Press(KeyCode.Return);
Frames(2);
Show("Return: the end screen");
Debug.Log($"End screen: time {finalTime.text}, deaths {finalDeaths.text}, coins {finalCoins.text}");
