using UnityEngine;

public class test_animation_key : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// FixedUpdate is called once per physics frame
	void FixedUpdate () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Polled every frame, so no key release is missed between physics steps.
        if (Input.GetKeyUp(KeyCode.G))
        {
            gameObject.animation.Play("Take 001");
            gameObject.audio.Play();
        }
	}
}
