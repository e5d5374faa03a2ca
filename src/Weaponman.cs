/*
 * Equips and carries the selected sword. Start defaults sworduse to sword1 and activates the
 * matching sword, FixedUpdate copies the pose of the hand mount, and trigger contacts kill enemies
 * or remove arrows. The trail toggles act on the cached trail of the active sword.
 */
using UnityEngine;

public class Weaponman : MonoBehaviour {
	
	public Transform weponpos;
	public GameObject[] swords;
	private GameObject activesword;
	private GameObject activetrail;
	
	// Use this for initialization
	void Start () {
		
		if(!PlayerPrefs.HasKey("sworduse")){
			PlayerPrefs.SetString("sworduse", "sword1");
		}
		
		Selectsword();
	
	}
	
	void FixedUpdate () {
		transform.position = weponpos.position;
		transform.rotation = weponpos.rotation;
	}
	
	//cek senjata kena apa setelah di beli
	void OnTriggerEnter (Collider trig){
		if(trig.GetComponent<Collider>().tag == "enemy" || trig.GetComponent<Collider>().tag == "enemyarch"){
			trig.gameObject.SendMessage("Enemydie");
			transform.parent.SendMessage("KillEnemy", 1000);
		}
		
		if(trig.GetComponent<Collider>().tag == "arrow"){
			trig.gameObject.SetActive(false);
		}
	}
	
	//murni masang senjata di tangan
	void Selectsword() {
		for(int i = 0; i < swords.Length; i = i+1)
		{   
			if(PlayerPrefs.GetString("sworduse") == swords[i].name){
				swords[i].SetActive(true);
				activesword = swords[i];
				// Each sword needs a child named Swordtrail. If no sword matches sworduse,
				// activetrail keeps its previous value, which is null at first.
				activetrail = activesword.transform.FindChild("Swordtrail").gameObject;
			}else{
				swords[i].SetActive(false);
			}
		}
	}
	
	//pengala swordtrail setelah animate
	void Activatetrail (){
			activetrail.SetActive(true);
	}
	
	//pengala swordtrail setelah animate
	void Deactivatetrail (){
			activetrail.SetActive(false);
		
	}
}
