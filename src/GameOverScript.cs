/*
 * Draws the game-over screen over a full-screen texture, showing the trophy count and distance
 * that GameControlScript saved in PlayerPrefs under "score" and "Yol", and loads scene 0 when the
 * button is pressed.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour
{

    public Texture texture;
    // Set the messages to be displayed
    string gameoverText1 = "Collected Trophies:";
    string gameoverText2 = "Distance:";

    // Use this for initialization
    void Start ()
    {
  
    }

    // Update is called once per frame
    void Update ()
    {
    }


    void OnGUI ()
    {
        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texture);
        GUI.Box(new Rect (Screen.width / 2 - 120, Screen.height / 2 + 70, 170, 80), string.Empty);
        GUI.Label (new Rect (Screen.width / 2 -110, Screen.height / 2 +90, 400, 400), gameoverText1);
        // GetInt returns 0 when the key is absent, as it is after the DeleteAll below.
        GUI.Label (new Rect (Screen.width / 2 + 10, Screen.height / 2 +90, 50, 50), PlayerPrefs.GetInt("score").ToString());
        GUI.Label(new Rect(Screen.width / 2 - 110, Screen.height / 2 + 110, 5000, 5000), gameoverText2);
        GUI.Label(new Rect(Screen.width / 2 - 10, Screen.height / 2 + 110, 5000, 5000), PlayerPrefs.GetFloat("Yol").ToString());

        if (GUI.Button (new Rect (Screen.width / 2 - 150, Screen.height / 2 +160, 250, 60), "Play Again?")) {
            Application.LoadLevel(0);
            // Clears every saved key, so score and Yol read as zero until the next round ends.
            PlayerPrefs.DeleteAll();
        }
        
       
        
    }
}
