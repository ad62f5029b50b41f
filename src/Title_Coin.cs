using UnityEngine;

public class Title_Coin : MonoBehaviour {
    /// <summary>
    /// Title coin holder; nothing reads it here.
    /// </summary>
    Quaternion coin;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// Update is called once per physics frame
	void FixedUpdate () 
	{
	}
}
