/*
 * Runs a rider enemy that closes on the player, lines up beside them and lands a kick or punch.
 * Start finds the object tagged "enemylookat" and uses its parent as the player. Update moves the
 * rider forward, and FixedUpdate steers it sideways and schedules one Arrowshoot per life.
 * Enemydie and Enemyborn set and clear the die and attack flags together with the collider,
 * particles and bike objects, so after Enemyborn the rider can chase and strike again.
 */
using UnityEngine;

public class Enemyarch : MonoBehaviour {

	Transform playermain;
	Transform enemylookat;

	Vector3 enmydir;

	public GameObject bodymesh;
	public GameObject lodplane;
	private Rigidbody arrow;
	bool attack=false;
	bool die=false;
	public GameObject hand;
	ParticleSystem ps;
	public GameObject weapon;
	public GameObject vincent;
	public GameObject dirtbike;
	public GameObject bikeragdoll;
	void Start () {
	
		
		arrow=weapon.GetComponent<Rigidbody>();
		enemylookat=GameObject.FindWithTag("enemylookat").transform;
		playermain=enemylookat.parent;
		ps=transform.GetComponent<ParticleSystem>();


	}
	float enemydirx;
	float enemydirz;
	void Update () {

// The difference is signed, so the rider also moves while it is behind the player. Example: enemy
// z 130 and player z 100 give 30, which is under 50, so it advances at 7 units per second.
if(transform.position.z-playermain.position.z <50 && !die)
{
	transform.Translate (Vector3.forward * 7 * Time.deltaTime);

}
		 

	}
	void FixedUpdate()
	{
		

		enmydir=transform.position-enemylookat.position;
		enemydirx=Mathf.Abs(transform.position.x-playermain.position.x);
		enemydirz=Mathf.Abs(transform.position.z-playermain.position.z);
		if(!die && enemydirz<40)
		{

		Debug.Log("enemy in range");	
		// Within 2 units sideways it edges away from the player at 2 units per second, and beyond
		// 2 units it closes in at 7. At exactly 2 neither branch runs.
		if(enemydirx<2)
		{
			if(transform.position.x>playermain.position.x)
			{
				transform.Translate(Vector3.right*Time.deltaTime*2);
			}
			else
			{
				transform.Translate(Vector3.left*Time.deltaTime*2);
			}
		}
		if(enemydirx>2)
		{
			if(transform.position.x>playermain.position.x)
			{
				transform.Translate(Vector3.left*Time.deltaTime*7);
			}
			else
			{
				transform.Translate(Vector3.right*Time.deltaTime*7);
			}

		}
	
		}

		// The attack flag lets this fire only once until Enemyborn clears it. The strike is
		// delayed by the length of the "smhand1" clip.
		if(!die && enemydirz<20 && !attack && enemydirx<5)
		{
			
			attack=true;
			Invoke("Arrowshoot",hand.GetComponent<Animation>()["smhand1"].length);
		}

	}
	void Enemydie()
	{
		
		die=true;
		// Cancels any pending Arrowshoot so that a dead rider cannot still strike.
		CancelInvoke("Arrowshoot");

		transform.GetComponent<BoxCollider>().enabled=false;
		ps.enableEmission=true;
		ps.emissionRate=20;
		dirtbike.SetActive(false);
		bikeragdoll.SetActive(true);
		bikeragdoll.GetComponent<Rigidbody>().velocity=new Vector3(0,10000,0);
		Invoke("SelfD",1);
	}
	void Arrowdestroy()
	{
	}
	void SelfD()
	{
	}
	void Enemyborn()
	{
		
		attack=false;
		die=false;
		transform.GetComponent<BoxCollider>().enabled=true;
		transform.GetComponent<ParticleSystem>().emissionRate=0;
		bikeragdoll.SetActive(false);
		dirtbike.SetActive(true);
		vincent.GetComponent<Animation>().Play("bike _idle1");
		weapon.transform.localPosition=new Vector3(0,1,0);
	}
	void Arrowshoot()
	{
		playermain.SendMessage("Enemyattack");
		// With integer arguments the maximum is excluded, so rand is 1 or 2. A 2 gives a kick and
		// a 1 gives a punch.
		float rand=Random.Range(1,3);
		// If the enemy is to the player's right, the weapon goes 0.8 units to the left and
		// left-side animations play.
		if(transform.position.x>playermain.position.x)
		{
			weapon.transform.localPosition=new Vector3(-0.8f,1,0);
			if(rand>1.5f)
			{
				vincent.GetComponent<Animation>().Play("left _kick");
			}
			else
			{
				vincent.GetComponent<Animation>().Play("left _punch");
			}

		}
		else
		{
			weapon.transform.localPosition=new Vector3(0.8f,1,0);
			if(rand>1.5f)
			{
				vincent.GetComponent<Animation>().Play("right _kick");
			}
			else
			{
				vincent.GetComponent<Animation>().Play("right _punch");
			}

		}
		weapon.SetActive(true);
	}
	 


}
