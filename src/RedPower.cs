using UnityEngine;

public class RedPower : MonoBehaviour {
	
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
		// Requires an object named "GameControl" that carries GameControlScript.
		control = GameObject.Find("GameControl").GetComponent<GameControlScript>();	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Offset the y position so that its floats up and down
		floatTime += Time.deltaTime * floatSpeed; 
		// Moves by a sine offset each frame, so the bob repeats every 2 seconds.
		transform.Translate (0, Mathf.Sin (floatTime * (Mathf.PI * 2)) * floatDistance, 0); 
		
		// Rotate the powerup
		transform.Rotate (0, rotateSpeed , 0);	
	}

    void OnTriggerEnter(Collider other)
    {
        // Any collider entering grants 5 seconds.
        control.PowerupCollectedRed();
        Destroy(gameObject);
    }

}
