/*
 * Spins the object each physics step by rotdirection times 1000 degrees per second.
 */
using UnityEngine;

public class Rotatedir : MonoBehaviour {
	public Vector3 rotdirection;
	void Start () {
	
	}

	void FixedUpdate () {
		transform.Rotate(rotdirection*Time.deltaTime*1000);
	}
}
