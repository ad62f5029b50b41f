// The example host: does the Unity engine's part. It loads the levels and runs one frame for each
// line of standard input, whose words are that frame's input.
using System;
using UnityEngine;

TextMesh label = null;
Transform dropper = null;
Load(0);
while (!Application.quitting && Console.ReadLine() is string line)
{
    var words = (line + " 0 0").Split(' ');
    var (word, n) = (words[0], float.Parse(words[1]));
    Input.axes["Mouse X"] = word == "x" ? n : 0;
    if (Input.mouseDown = word == "click")
        Input.mousePosition = new Vector3(n, float.Parse(words[2]), 0);
    Input.keyUp = word == "G" ? KeyCode.G : KeyCode.None;
    Time.deltaTime = word == "wait" ? n : 0.02f;
    // fall and hit do what the physics engine would do to the newest coin.
    var coin = GameObject.scene.FindLast(o => o.name.EndsWith("(Clone)"));
    if (word == "fall")
        coin?.transform.Translate(0, -6 - coin.transform.position.y, 0);
    if (word == "hit")
        coin?.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(n, 0, 0) });
    foreach (var message in new[] { "FixedUpdate", "Update", "OnGUI" })
        foreach (var o in GameObject.scene.ToArray())
            o.SendMessage(message);
    if (label != null)
        Console.WriteLine(label.text + ", dropper at x " + dropper.position.x);
    if (Application.levelToLoad is int level)
        Load(level);
}

// Builds the level's scene and starts each of its objects.
void Load(int level)
{
    Application.levelToLoad = null;
    GameObject.scene.Clear();
    if (level == 0)
        new GameObject("Menu").AddComponent<Menu>();
    else
    {
        new GameObject("Game_Stats").AddComponent<Game_Stats>();
        var spinner = new GameObject("Ticket_Spinner");
        spinner.AddComponent<Animation>();
        GameObject Prefab(string name)
        {
            var coin = new GameObject(name);
            coin.AddComponent<Coin_Destroy>().Ticket_Spinner = spinner;
            var sound = coin.AddComponent<coin_sound>();
            (sound.Magnitude, sound.Collision_Sound) = (2, new AudioClip { name = "Coin_Hit" });
            coin.AddComponent<AudioSource>();
            GameObject.Destroy(coin); // kept out of the scene, as a prefab is
            return coin;
        }
        var spawner = new GameObject("Coin_Spawner").AddComponent<Coin_Spawner>();
        (spawner.coin, spawner.SilverCoin, spawner.GoldCoin) = (Prefab("Copper_Coin"), Prefab("Silver_Coin"), Prefab("Gold_Coin"));
        dropper = spawner.transform;
        dropper.position = new Vector3(0, 30, -10);
        var display = new GameObject("Coin_Display").AddComponent<Coin_Display>();
        label = display.tracker = display.gameObject.AddComponent<TextMesh>();
        var model = new GameObject("Model");
        model.AddComponent<test_animation_key>();
        model.AddComponent<Animation>();
        model.AddComponent<AudioSource>();
    }
    foreach (var o in GameObject.scene.ToArray())
        o.SendMessage("Start");
}
