using UnityEngine;

public class GameControlScript : MonoBehaviour
{
	public GUISkin myGUISkin;
	public GameObject powerup;
	private int powerupsCollected;
    private int Damage;
    private GameObject model;
    private float mesafe;
	
    // Set the time left to 25 seconds (the game ends when the time runs out)
	private float timeLeft = 25.0f;
    // Set the number of seconds we get for a powerup to 1 seconds
	private float timeAddedByPowerup = 1.0f;
	private float timeIncrement = 0.05f;
	
	
	// Use this for initialization
	void Start ()
	{
		model = GameObject.Find ("Son");
	}
	
	// Update is called once per frame
	void Update ()
	{
        
		// Make the time count down in seconds
		timeLeft -= Time.deltaTime;
        
       // The runner starts at z 0 and runs toward negative z, so its negated z is the distance run;
       // e.g. a z of -50 gives 50.
       mesafe = -model.transform.position.z;
        
        // Go to the game over screen if time is 0
		if (timeLeft <= 0.0f)
        {
			// Score, damage and distance reach scene 2 only through PlayerPrefs.
			PlayerPrefs.SetInt("score", powerupsCollected);
            PlayerPrefs.SetInt("lost",Damage);
            PlayerPrefs.SetFloat("Yol", mesafe);
			// Runs on every frame while time stays at or below zero until the scene load happens.
			Application.LoadLevel (2);
		}
		
	}
	
	// This function adds timer for 2 seconds
	public void PowerupCollected ()
	{
		// Adds 2 seconds, which matches the menu text for yellow trophies.
		timeLeft += 2;
		powerupsCollected ++; 
	}

    public void PowerupUnCollected()
    {
        // Rocks cost 2 seconds and count as damage.
        timeLeft -= 2;
        Damage ++;
    }
    // This function adds timer for 5 seconds
    public void PowerupCollectedRed ()
	{
		// Adds 5 seconds, and red trophies share the same counter as yellow ones.
		timeLeft += 5;
		powerupsCollected ++; 
	}
	
	
		
	
    // Display UI elements
	void OnGUI ()
	{
		GUI.skin = myGUISkin;
		// The value is cast to int, so 0.9 seconds displays as 0.
		GUI.Box (new Rect ((Screen.width / 18) - 50, (Screen.height / 14) -50, 200, 50), "Time Left: " +(int)timeLeft); 
		GUI.Box (new Rect ((Screen.width / 1.6f) + 130 , (Screen.height / 14) - 50, 230, 50), "Distance: " +(int)mesafe);
        
	}
}
