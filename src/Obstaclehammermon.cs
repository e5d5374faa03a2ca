/*
 * Triggers an obstacle's attack animation and sound once, when its parent comes within 4 units of
 * the "enemylookat" target. Each enable clears that trigger and switches the parent between a thin
 * scale and full scale.
 */
using UnityEngine;

public class Obstaclehammermon : MonoBehaviour {

	Transform enemylookat;
	
	Vector3 enmydir;
	bool attack=false;
	public AudioClip monstersound;
	public GameObject weapon;
	public static bool lhs=true;
	// Use this for initialization
	void Start () {
		enemylookat=GameObject.FindWithTag("enemylookat").transform;
		transform.parent.eulerAngles=new Vector3(0,0,0);
	}
	
	void FixedUpdate () {
	
		enmydir=transform.parent.position-enemylookat.position;

		if(!attack && enmydir.magnitude <4)
		{
			attack=true;
			weapon.GetComponent<Animation>().Play("snowmanattack1");
			GetComponent<AudioSource>().PlayOneShot(monstersound);
		}

	}
	void OnEnable()
	{
		attack=false;

		// lhs is static, so all instances share it and successive enables switch between the 0.2
		// width and full scale.
		if(lhs)
		{
			transform.parent.localScale=	new Vector3(0.2f,1,0.2f);
			lhs=false;
		}
		else
		{
			transform.parent.localScale=new Vector3(1,1,1);
			lhs=true;
		}


	}
}
