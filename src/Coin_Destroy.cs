using UnityEngine;

public class Coin_Destroy : MonoBehaviour {
    public AudioClip CoinDestroy;
    public GameObject Ticket_Spinner;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// Update is called once per physics frame
	void FixedUpdate () 
	{
        // Coins below y -5 are counted and removed.
        if (gameObject.transform.position.y <= -5) // Destroy coin after it falls out of world space
        {
            // Destroy takes effect at frame end, so the name checks below still run.
            Destroy(gameObject);
            // Both the scene name and the instantiated "(Clone)" name are matched; a renamed
            // prefab earns nothing.
            if (gameObject.name == "Copper_Coin" || gameObject.name == "Copper_Coin(Clone)")
            {
                Game_Stats.Coins += 1;
                Ticket_Spinner.animation.Play();
            }
            if (gameObject.name == "Silver_Coin" || gameObject.name == "Silver_Coin(Clone)")
            {
                Game_Stats.Coins += 10;
            }
            if (gameObject.name == "Gold_Coin" || gameObject.name == "Gold_Coin(Clone)")
            {
                Game_Stats.Coins += 25;
            }
        }
	}
}
