using UnityEngine;

public class Coin_Display : MonoBehaviour {
    public TextMesh tracker;
    public TextMesh tracker2;
    public GameObject Coin_Location;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The label is rewritten every frame, so any change to Game_Stats.Coins shows up on the
        // next frame.
        tracker.text = "Coins: " + Game_Stats.Coins;
	}
}
