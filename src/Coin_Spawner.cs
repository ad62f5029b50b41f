using UnityEngine;

/// <summary>
/// Moves the dropper with the mouse and drops player coins, at most four per burst.
/// </summary>
public class Coin_Spawner : MonoBehaviour {
    public GameObject coin;
    public GameObject SilverCoin;
    public GameObject GoldCoin;
    public float Mouse_Speed = 20;
    public int dropped = 0;
    public float timer = 0;
    public float lastDropTime = 0;
    private float translation;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        translation = Input.GetAxis("Mouse X") * Mouse_Speed;
        // Mouse_Speed is applied twice, once here and once above, so speed grows with its square.
        transform.Translate(translation * Mouse_Speed * Time .deltaTime, 0f, 0f);

        // Clamped after moving, so the dropper stays within x -35 to 22.
        if (gameObject.transform.position.x < -35) // Move spawner left until it is within limit
        {
            transform.position = new Vector3(-35, transform.position.y, transform.position.z);
        }

        if (gameObject.transform.position.x > 22) // Move spawner right until it is within limit
        {
            transform.position = new Vector3(22 , transform.position.y, transform.position.z);
        }

        if (Game_Stats.Coins > 0) 
	    {
	        if (Input.GetMouseButtonDown(0)) 
	        {
                // A click with four already dropped costs nothing and drops nothing.
                if (dropped < 4) 
               {
                   Instantiate(coin, (transform.position + new Vector3(0, -5, 0)) , Quaternion.Euler(90, 0, 0));
                   dropped++;
                   Debug.Log(dropped);
                   Game_Stats.Coins -= 1;
               }	    
       
            // Bonus coins roll on every click while the balance is positive, even when the burst
            // limit blocks the drop; integer Range excludes 25, so this is 1 in 24.
            if (Random.Range(1, 25) <= 1) // Chance to spawn copper coin
            {
                Instantiate(coin, new Vector3(Random.Range(-35, 25), 22, Random.Range(-3, -23)), Random.rotation);
            }

            // Integer Range excludes the upper bound, so this is 1 in 99.
            if (Random.Range(1, 100) <= 1) // Chance to spawn silver coin
            {
                Instantiate(SilverCoin, new Vector3(Random.Range(-35, 25), 22, Random.Range(-3, -23)), Random.rotation);
            }

            // This is 1 in 149.
            if (Random.Range(1, 150) <= 1) // Chance to spawn gold coin
            {
                Instantiate(GoldCoin, new Vector3(Random.Range(-35, 25), 22, Random.Range(-3, -23)), Random.rotation);
            }
        }
	    }
       
        if (dropped == 4) 
	    {
	        timer += Time.deltaTime;
	        if (timer >= 3.0) 
	        {
	            dropped = 0;
	            timer = 0;
            }
        }

	    lastDropTime += Time.deltaTime;
        // Resets the burst every three seconds regardless of clicks, so a burst can reopen before
        // the timer above reaches three.
        if (lastDropTime >= 3.0) {
            dropped = 0;
            lastDropTime = 0;
        }
	}
	
	// Update is called once per physics frame
    void FixedUpdate () 
	{
		
	}
}
