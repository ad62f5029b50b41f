/*
 * Tests drive the game scripts against the stub engine without the host. Each test builds only the
 * objects it needs in the shared static scene, sends frame messages to every object, and checks
 * positions, Game_Stats.Coins, scene contents or console output. Because xUnit builds a new
 * instance for each test, the constructor resets the shared statics before every test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that no two tests of the scripts' statics run at once.
public class ScriptTests
{
    readonly StringWriter log = new StringWriter();

    public ScriptTests()
    {
        GameObject.scene.Clear();
        Game_Stats.Coins = 50;
        Input.keyUp = KeyCode.None;
        Time.deltaTime = 0.02f;
        // Debug.Log and print write to the console, so redirecting it here lets tests read back
        // what scripts played, trimmed of the final newline.
        Console.SetOut(log);
    }

    static void Frame(string message = "Update", int count = 1)
    {
        // As in the host, each pass snapshots the scene with ToArray, since a script may add or
        // destroy objects while the frame runs.
        for (int i = 0; i < count; i++)
            foreach (var o in GameObject.scene.ToArray())
                o.SendMessage(message);
    }

    static Coin_Spawner Dropper()
    {
        var spawner = new GameObject("Dropper").AddComponent<Coin_Spawner>();
        spawner.transform.position = new Vector3(0, 30, 0);
        // One GameObject serves as all three prefabs, so every drop is named Copper_Coin(Clone).
        // The constructor also puts it in the scene, unlike the prefabs the host builds.
        spawner.coin = spawner.SilverCoin = spawner.GoldCoin = new GameObject("Copper_Coin");
        Input.axes.Clear();
        Input.mouseDown = true;
        return spawner;
    }

    // Not the bonus coins, which appear at y 22.
    static int Drops() => GameObject.scene.Count(o => o.name == "Copper_Coin(Clone)" && o.transform.position == new Vector3(0, 25, 0));

    [Fact]
    public void DropperFollowsMouseWithinLimits()
    {
        var dropper = Dropper();
        Input.axes["Mouse X"] = 1;
        Frame();
        // The first frame is only checked to 8 within three decimals. The test expects x to stop
        // at 22 after two more frames, and at -35 after two frames of -9.
        Assert.Equal(8, dropper.transform.position.x, 3);
        Frame(count: 2);
        Assert.Equal(22, dropper.transform.position.x);
        Input.axes["Mouse X"] = -9;
        Frame(count: 2);
        Assert.Equal(-35, dropper.transform.position.x);
    }

    [Fact]
    public void ClickDropsCoinForOneCoinFourInBurst()
    {
        var dropper = Dropper();
        Frame(count: 5);
        // Five held frames give four drops at one coin each, taking 50 to 46, and the fifth frame
        // drops nothing.
        Assert.Equal((4, 46), (Drops(), Game_Stats.Coins));
        dropper.dropped = Game_Stats.Coins = 0;
        Frame();
        // With dropped reset but a balance of 0, the next frame adds no drop.
        Assert.Equal((4, 0), (Drops(), Game_Stats.Coins));
    }

    [Fact]
    public void FullBurstOpensAgainAfterThreeSeconds()
    {
        Dropper();
        Frame(count: 4);
        Input.mouseDown = false;
        // A single 3-second frame with the button up comes before the next click, and the test
        // expects that click to make a fifth drop.
        Time.deltaTime = 3;
        Frame();
        Input.mouseDown = true;
        Frame();
        Assert.Equal(5, Drops());
    }

    [Fact]
    public void FallenCoinIsCountedAndLeaves()
    {
        var spinner = new GameObject("Ticket_Spinner");
        spinner.AddComponent<Animation>();
        var coins = new[] { ("Copper_Coin(Clone)", -4.9f), ("Copper_Coin(Clone)", -5), ("Silver_Coin", -6), ("Gold_Coin(Clone)", -9) }
            .Select(c => new GameObject(c.Item1) { transform = { position = new Vector3(0, c.Item2, 0) } }).ToArray();
        foreach (var coin in coins)
            coin.AddComponent<Coin_Destroy>().Ticket_Spinner = spinner;
        Frame("FixedUpdate");
        // From 50 the balance gains 36. The coin at -4.9 stays, and those at -5, -6 and -9 leave,
        // including Silver_Coin, which is not a clone.
        Assert.Equal(86, Game_Stats.Coins);
        Assert.Equal(new[] { spinner, coins[0] }, GameObject.scene);
        // Three coins leave, but only one animation line is expected in the log.
        Assert.Equal("Ticket_Spinner plays its animation", log.ToString().Trim());
    }

    [Fact]
    public void LabelShowsBalance()
    {
        var display = new GameObject("Label").AddComponent<Coin_Display>();
        display.tracker = display.gameObject.AddComponent<TextMesh>();
        Game_Stats.Coins = 7;
        Frame();
        Assert.Equal("Coins: 7", display.tracker.text);
    }

    [Fact]
    public void GameStatsHidesCursor()
    {
        new GameObject("Game_Stats").AddComponent<Game_Stats>();
        Frame();
        Assert.False(Screen.showCursor);
    }

    [Fact]
    public void MenuLoadsTestLevelOrExits()
    {
        new GameObject("Menu").AddComponent<Menu>();
        Input.mouseDown = true;
        foreach (var (x, y) in new[] { (30, 70), (99, 59), (20, 100) })
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Frame("OnGUI");
        }
        Assert.Equal((1, true), (Application.levelToLoad, Application.quitting));
        Assert.Equal("Exiting", log.ToString().Trim());
    }

    [Fact]
    public void OnlyFastHitPlaysSound()
    {
        var coin = new GameObject("Coin");
        coin.AddComponent<AudioSource>();
        var sound = coin.AddComponent<coin_sound>();
        (sound.Magnitude, sound.Collision_Sound) = (2, new AudioClip { name = "Hit" });
        // The magnitudes are about 1.73 and 2.12 against a Magnitude of 2, so only the second
        // collision is expected to log.
        coin.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(1, 1, 1) });
        coin.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(1.5f, 1.5f, 0) });
        Assert.Equal("Coin plays Hit", log.ToString().Trim());
    }

    [Fact]
    public void ReleasingGPlaysAnimationAndSound()
    {
        var model = new GameObject("Model");
        model.AddComponent<test_animation_key>();
        model.AddComponent<Animation>();
        model.AddComponent<AudioSource>();
        // The FixedUpdate frame runs with no key released, and the G frame then logs the clip
        // before the sound.
        Frame("FixedUpdate");
        Input.keyUp = KeyCode.G;
        Frame();
        Assert.Equal("Model plays Take 001\nModel plays its sound", log.ToString().Trim());
    }
}
