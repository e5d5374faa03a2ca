using UnityEngine;

/// <summary>
/// Moves forward while less than 50 units ahead of the object named "Playermain".
/// </summary>
public class Gofront : MonoBehaviour {

	Transform playermain;
	// Use this for initialization
	void Start () {
		playermain=GameObject.Find("Playermain").transform;
	
	}
	
	// Update is called once per frame
	void Update () {



		if(transform.position.z-playermain.position.z <50)
		{
			
			transform.Translate (Vector3.forward * 7 * Time.deltaTime);
			
		}

	}
}
