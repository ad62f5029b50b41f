using UnityEngine;

public class Game_Stats : MonoBehaviour {
    /// <summary>
    /// Static, so the balance persists across level loads and starts at 50.
    /// </summary>
    public static int Coins = 50;
    public static int Tickets = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Set every frame, so the cursor stays hidden while this object exists.
        Screen.showCursor = false;
	}
	
	// Update is called once per physics frame
	void FixedUpdate () {
	}

}
