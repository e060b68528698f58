using UnityEngine;

public class Newgame : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		// Start a new game when the button is pressed
		if (GUI.Button (new Rect (Screen.width / 2, Screen.height / 2,150,100), "NEW GAME")) {
			
			print ("You clicked the button!");
			// Loads scene 1, the same game scene the main menu starts.
			Application.LoadLevel (1);
		}
	}
}
