/*
 * Trigger on a power effect. Enemies it touches die and score 1000 through the parent's KillEnemy,
 * and arrows it touches are removed. OnEnable shows the saved stock count on the label.
 */
using UnityEngine;

public class Powerattack : MonoBehaviour {

	public string keyname;
	public GameObject attacknolebel;
	void Start () {
	
	}

	void Update () {
	
	}
	void OnEnable(){
		if(attacknolebel!=null)
		attacknolebel.GetComponent<UILabel>().text="x "+PlayerPrefs.GetInt(keyname);
	}
	void OnTriggerEnter(Collider trig){
		if(trig.GetComponent<Collider>() .tag=="enemy"||trig.GetComponent<Collider>().tag=="enemyarch"){
			trig.gameObject.SendMessage("Enemydie");
			
			transform .parent .SendMessage("KillEnemy",1000);
		}
		if(trig.GetComponent<Collider>().tag=="arrow"){
			trig.gameObject.SetActive(false);
		}
	}
}
