using UnityEngine;

public class Menu : MonoBehaviour {
	public GUISkin custom;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI() {
		GUI.skin = custom;
	    
	    // Level index 1 depends on the build settings order.
	    if (GUI.Button(new Rect(20, 40, 80, 20), "Test Level")) 
	    {	
			Application.LoadLevel(1);
	    }
	    
	    if (GUI.Button(new Rect(20, 100, 80, 20), "Exit")) 
	    {	
			Application.Quit();
	        // Quit does nothing in the editor, so this log is the only visible sign there.
	        print("Exiting");
	    }

	}
}
