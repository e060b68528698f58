using UnityEngine;

public class RockMovement : MonoBehaviour {

	// Reference to the control script
		private GameControlScript control;
		
		// Use this for initialization
		void Start ()
    	{
    		control = GameObject.Find("GameControl").GetComponent<GameControlScript>();
    	}
		
		// Update is called once per frame
		void Update () 
		{

			// Moves along local +z at 4 units per second, toward a player running along -z.
			transform.Translate (0,0, Time.deltaTime * 4);
            transform.Rotate(Vector3.back, Time.deltaTime * 60);
		}

        // Spesific to collecter rocks

        void OnTriggerEnter(Collider other)
        {
            // Any collider hit costs time, not only the player.
            control.PowerupUnCollected();
            Destroy(gameObject);
        }
}
