/*
 * Runs a melee enemy that turns toward the "enemylookat" target once it is within 20 units and
 * runs at it. As it closes, it swaps its low-detail plane for the full mesh and weapon. Within 4
 * units it slows to a creep and loops "attack1". Enemydie plays a fast death, knocks the enemy
 * back and deactivates it one second later through SelfD. Enemyborn restores the plane, the
 * running animation and the cleared flags.
 */
using UnityEngine;

public class Enemyman : MonoBehaviour {

	Transform enemylookat;
	
	Vector3 enmydir;
	
	public GameObject bodymesh;
	public GameObject weapon;
	public GameObject lodplane;
	bool attack=false;
	bool die=false;
	ParticleSystem ps;
	void Start () {
		// Looping keeps the attack repeating until another Play call replaces it.
		GetComponent<Animation>()["attack1"].wrapMode=WrapMode.Loop;
		
		enemylookat=GameObject.FindWithTag("enemylookat").transform;
		ps=transform.GetComponent<ParticleSystem>();
		

	}
	
	void FixedUpdate()
	{
		

		enmydir=transform.position-enemylookat.position;
	

		if(!die && enmydir.magnitude <20)
		{
			if(!attack)
			{
			transform.LookAt(enemylookat);
			lodplane.SetActive(false);
			bodymesh.SetActive(true);
			  weapon.SetActive(true);
			transform.Translate(Vector3.forward*Time.deltaTime*10);
		}
			else
			{
				transform.Translate(Vector3.forward*Time.deltaTime*2);
			}


			if(enmydir.magnitude<4 && !attack)
			{
			
				attack=true;
				GetComponent<Animation>().Play("attack1");
			}

		}

	}
	void Enemydie()
	{
		
		die=true;
		// enmydir is the one stored by the last FixedUpdate. An enemy killed beyond 20 units still
		// shows its plane, so the full mesh is shown for the death animation.
		if(enmydir.magnitude>20)
		{
			lodplane.SetActive(false);
			bodymesh.SetActive(true);
			weapon.SetActive(true);
		}
		GetComponent<Animation>()["die2"].speed=3;
		GetComponent<Animation>().Play("die2");
		// Moves it 2 units back along its own facing, not the world axis.
		transform.Translate(Vector3.back*2);
		transform.GetComponent<BoxCollider>().enabled=false;
		ps.emissionRate=20;
		Invoke("SelfD",1);
	}
	void SelfD()
	{
		transform.gameObject.SetActive(false);
	}
	void Enemyborn()
	{
		Debug.Log ("Enemyborn");
		bodymesh.SetActive(false);
		weapon.SetActive(false);
		
		lodplane.SetActive(true);
		transform.LookAt(enemylookat);
		attack=false;
		die=false;
		GetComponent<Animation>().Play("run");
	    transform.GetComponent<BoxCollider>().enabled=true;
		transform.GetComponent<ParticleSystem>().emissionRate=0;
	}
	
	
}
