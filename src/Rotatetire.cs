/*
 * Same spin as Rotatedir, but only while the static runbike flag is true; Playercntl's LetsPlay
 * sets it.
 */
using UnityEngine;

public class Rotatetire : MonoBehaviour {
	public Vector3 rotdirection;
	public static bool runbike=false;
	void Start () {
		
	}
	
	void FixedUpdate () {
		if(runbike){
		transform.Rotate(rotdirection*Time.deltaTime*1000);
	
		}
	}
}
