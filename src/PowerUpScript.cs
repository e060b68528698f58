using UnityEngine;

public class PowerUpScript : MonoBehaviour 
{	
	// Reference to the control script
	private GameControlScript control;
	
	// This is the speed of the float up and down of the powerup gameObject
	private float floatTime = 0.0f;
	private float floatSpeed = 0.5f;
	private float floatDistance = 0.01f;
	
	// This is the speed of the rotation of the powerup gameObject
	private float rotateSpeed = 1;
	
	// Use this for initialization
	void Start () 
	{
		// Requires an object named "GameControl" that carries GameControlScript, or this lookup
		// fails.
		control = GameObject.Find("GameControl").GetComponent<GameControlScript>();	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Offset the y position so that its floats up and down
		floatTime += Time.deltaTime * floatSpeed; 
		// This is a per-frame step, so the bob follows the sine wave, with a period of 2 seconds
		// at speed 0.5.
		transform.Translate (0, Mathf.Sin (floatTime * (Mathf.PI * 2)) * floatDistance, 0); 
		
		// Rotate the powerup
		transform.Rotate (0, rotateSpeed , 0);	
	}

    // Spesific to collecter powerups

    void OnTriggerEnter(Collider other)
    {
        // Any collider counts, not just the player.
        control.PowerupCollected();
        Destroy(gameObject);
    }

}
