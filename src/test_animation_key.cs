using UnityEngine;

public class test_animation_key : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// Update is called once per physics frame
	void FixedUpdate () 
	{
        // Key polling in FixedUpdate can miss a key release that falls between physics steps.
        if (Input.GetKeyUp(KeyCode.G))
        {
            gameObject.animation.Play("Take 001");
            gameObject.audio.Play();
        }
	}
}
