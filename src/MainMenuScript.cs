using UnityEngine;

    public class MainMenuScript : MonoBehaviour
{

    public Texture texture;
    /// <summary>
    /// The text claims nothing about rocks, although each one takes 2 seconds.
    /// </summary>
    string howToPlay = "Control the player with Left and Right Button.\nCollect yellow trophies to extend 2 seconds the time \nCollect red trophies to extend 5 seconds the time\nWhen the time is up the game is over.";
    // Use this for initialization
    void Start () {
    
      
    }

    // Update is called once per frame
    void Update () {
            
	}
    
    // Show the UI buttons
	void OnGUI () 
	{
        // Drawn before the box so the instructions appear over the background.
        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texture);
        GUI.Box(new Rect(Screen.width / 2 + 40, Screen.height / 3, 400, 160), "Instructions:");
    
        GUI.Label (new Rect (Screen.width / 2 + 80, Screen.height / 3 + 30, 400, 200), howToPlay);
		
		// Start the game when we press PLAY button
		if (GUI.Button (new Rect (Screen.width / 2 + 110, Screen.height / 2 + 80, 250, 60), "Press to Play")) {
			// Scene index 1 must be the game scene in the build settings.
			Application.LoadLevel (1);

		}
		
			
	}
}
