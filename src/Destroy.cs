/*
 * Destroys this object once the object named Son passes it toward negative z.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {

	private GameObject yoket;
	
	void Start () {

		yoket = GameObject.Find("Son");
	}

	void Update () {
		
		if(yoket.transform.position.z<transform.position.z)
		{
			Destroy(gameObject);
		}
	}
}
