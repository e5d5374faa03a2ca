/*
 * Handles trigger contacts for the player's body and reports each one by SendMessage to the parent
 * object, which holds Playercntl. The collider's tag chooses the message, and nothing happens
 * while Playercntl.death is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class Playerman : MonoBehaviour {
	public Transform horsecollpos;
	bool isleft;
	static Dictionary<string,int> gv;




	void  Start() {
		
	}
	
	void  Update(){
	}
	void FixedUpdate () {
	}

	void OnTriggerEnter(Collider trig){
		
		
		
		if(!Playercntl.death){
			
			switch(trig.GetComponent<Collider>().tag)
			{	
			case "obstacle1" :
				// Disabling the obstacle's collider keeps the same obstacle from triggering a
				// second time.
				trig.GetComponent<BoxCollider>() .enabled=false;
				transform .parent .SendMessage("Ondie");
				break;
			case "obstacle2" :
				trig.GetComponent<BoxCollider>() .enabled=false;
				transform .parent .SendMessage("Ondie");
				break;
			case "enemyarch" :
				trig.gameObject.SendMessage("Enemydie");
				// An enemy with the archer tag scores 1000; a plain enemy scores 100.
				transform .parent .SendMessage("KillEnemy",1000);
				break;
			case "enemy" :
				trig.gameObject.SendMessage("Enemydie");
				transform .parent .SendMessage("KillEnemy",100);
				
				break;
			case "arrow" :
				trig.gameObject.SetActive(false);
				// isleft is true when the player is to the right of the arrow, so the hit comes
				// from the left.
				if(transform.position.x>trig.transform.position.x){
					isleft=true;
				}else{
					isleft=false;
				}
				
				// Hits are ignored while an attack is active.
				if(Playercntl.playerattacking){
				}else{
					transform .parent .SendMessage("Hitbyenemy",isleft);
				}
				break;
			case "enemyweapon" :
				trig.GetComponent<BoxCollider>() .enabled=false;
				if(transform.position.x>trig.transform.position.x){
					isleft=true;
				}else{
					isleft=false;
				}
				
				if(Playercntl.playerattacking){
				}else{
					transform .parent .SendMessage("Hitbyenemy",isleft);
				}
				break;
				
			case "collectable" :
				trig.gameObject.SetActive(false);
				transform .parent .SendMessage("OnCollect");
				break;
			case "gift" :
				trig.gameObject.SetActive(false);
				transform .parent .SendMessage("OnGift",2000);
				break;
			case "armour" :
				trig.gameObject.SetActive(false);
				
				// healvalue is stored as a percentage, so the default 10 adds 0.1 health.
				transform .parent .SendMessage("OnArmour",(PlayerPrefs.GetInt("healvalue")*0.01f));
				break;
			case "shield" :
				trig.gameObject.SetActive(false);
				transform .parent .SendMessage("OnShield");
				break;
			case "flyup" :
				trig.gameObject.SetActive(false);
				transform .parent .SendMessage("OnFlyUP");
				break;
			case "lifesaver" :
				trig.gameObject.SetActive(false);
				transform .parent .SendMessage("OnLifesaver");
				break;
				
			default :
				break;
			}
			
		}
	}
	
}
