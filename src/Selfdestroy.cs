/*
 * Destroys its own game object 3 seconds after Start.
 */
using UnityEngine;

public class Selfdestroy : MonoBehaviour {

	void Start () {
	
		Invoke("Sdestroy",3);

	}

	void Update () {
	
	}
	void Sdestroy(){
	
		Destroy(gameObject);
	}
}
