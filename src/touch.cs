using UnityEngine;

public class touch : MonoBehaviour {
	public int a;
	// Use this for initialization
	void Start () {
		// Stops physics from tipping the runner over.
		rigidbody.constraints = RigidbodyConstraints.FreezeRotation ;
	}
	
	// Update is called once per frame
	void Update () {
		// Character movements
                kosma();
		if (Input.GetButton ("Horizontal")) 
		{
			// The -0.1 factor inverts the axis and is not scaled by frame time.
			transform.Translate (Input.GetAxis ("Horizontal") * -0.1f, 0, 0);
		}
	

	}

    // Player will always run
	void kosma()
	{
			// Runs along -z at 4 units per second.
			transform.Translate (0,0,Time.deltaTime * -4);
	}
}
