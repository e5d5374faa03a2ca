/*
 * Keeps a shield collider on a mount transform. On trigger contact it kills enemies, removes
 * arrows and disables the colliders of enemy weapons.
 */
using UnityEngine;

public class Shieldman : MonoBehaviour {
	
	public Transform shieldpos;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		transform.position = shieldpos.position;
		transform.rotation = shieldpos.rotation;
	}
	
	
	void OnTriggerEnter (Collider trig){
		if(trig.GetComponent<Collider>().tag == "enemy" || trig.GetComponent<Collider>().tag == "enemyarch"){
			trig.gameObject.SendMessage("Enemydie");
			// Passes 100 to the parent's KillEnemy, where Weaponman passes 1000.
			transform.parent.SendMessage("KillEnemy", 100);
		}
		
		if(trig.GetComponent<Collider>().tag == "arrow"){
			trig.gameObject.SetActive(false);
		}
		
		if(trig.GetComponent<Collider>().tag == "enemyweapon"){
			trig.GetComponent<Collider>().GetComponent<BoxCollider>().enabled = false;
		}
	}
}
