using UnityEngine;

public class coin_sound : MonoBehaviour {
    public float Magnitude;
    public AudioClip Collision_Sound;
    
	// Use this for initialization
	void Start () 
    {
	}
	
	// Play sound when coins hit something.
	void OnCollisionEnter(Collision collision) {
	     // Only impacts faster than Magnitude play the sound, so gentle settling stays quiet.
	     if (collision.relativeVelocity.magnitude > Magnitude) 
	     {
	        gameObject.audio.PlayOneShot(Collision_Sound);
	     }
	 }
	
	// Update is called once per frame
	void Update () {
	    
	}
	
}
