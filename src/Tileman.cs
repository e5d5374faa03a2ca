/*
 * Populates one track tile. On Start it shows one random building on each side, and its other
 * methods place or hide pooled scene objects (obstacles, enemies, coins and gifts) relative to the
 * tile's z position by toggling SetActive. The create and destroy methods are private and aren't
 * called inside this class, so they run only when invoked by name.
 */
using UnityEngine;

public class Tileman : MonoBehaviour {

	public GameObject[] obstacles;
	public float[] place;
	
	public GameObject[] enemys;
	private GameObject curobs;
	public float[] enemyplace;
	
	public GameObject[] collectables;
	public GameObject[] gifts;
	public GameObject[] building_left;
	public GameObject[] building_right;
	
	// Use this for initialization
	void Start () {
		CreateBuilding();
	
	}

	void FixedUpdate () {
	
	
	}
	
	void CreateObstacle () {
		
		if(curobs != null){
			curobs.SetActive(false);
		}
		
		for(int i = 1; i < 2; i = i+1)  // buat rintangan/obstacle
			{
			// Rounding Random.Range(0, n-1) gives indexes 0 to n-1, with the two end indexes half
			// as likely as the others; with three obstacles, 0 and 2 each get about a quarter.
			GameObject tmp = obstacles[Mathf.RoundToInt(Random.Range(0f,obstacles.Length-1f))];
			tmp.SetActive(true);
			tmp.transform.localPosition = new Vector3 (0, 0, -4);
			
			curobs = tmp;

			
			if(tmp.tag == "obstacle1"){
				// Only obstacle1 gets a random lane x, and this world position replaces the local
				// one set above.
				tmp.transform.position = new Vector3(place[Mathf.RoundToInt(Random.Range(0f,place.Length-1f))],0, transform.position.z);
			}
		}
  	}
	
	void CreateEnemy () {
	
		for(int i = 0; i < 1; i = i+1) // buat lawan
		{  
			GameObject tmp = enemys[i];
			tmp.SetActive(true);
			tmp.SendMessage("Enemyborn");
			tmp.transform.position = new Vector3(0, 0, (i*3) + 20 + transform.position.z);
			
			if(tmp.tag == "enemy"){//silat/pedanggan
				// Translate works in the enemy's own space, so the enemy shifts along its right
				// axis by a random lane offset; archers instead get any offset between -3 and 3.
				tmp.transform.Translate (Vector3.right * enemyplace[Mathf.RoundToInt(Random.Range(0f,enemyplace.Length-1f))]);
			}else if(tmp.tag == "enemyarch"){//pemanah
				tmp.transform.Translate (Vector3.right * Random.Range(-3f,3f));
			}
		}
	}
	
	
	
	void DestroyEnemy () {
	
		for(int i = 0; i < 1; i = i+1) // buat lawan
		{ 
			GameObject tmp = enemys[i];
			tmp.SetActive(false);
		}
		
   	}
	
	void CreateCollectable () {
	
		int randompilih = Mathf.RoundToInt(Random.Range(0f,place.Length-1f));
		
		for(int i = 0; i < 8; i = i+1)
		{  
			GameObject tmp = collectables[i];
			tmp.SetActive(true);
			// All eight coins share one lane, spaced 2 apart from z+8 to z+22.
			tmp.transform.position = new Vector3(place[randompilih], 0, (i*2) + 8 + transform.position.z);

		}
		
    }
	
	void DestroyCollectable () {
	
		for(int i = 0; i < 8; i = i+1) // buat uang
		{  
			GameObject tmp = collectables[i];
			tmp.SetActive(false);
		}
		
    }
	
	void CreateGift () {
	
		for(int i = 0; i < 3; i = i+1) // buat jebakan
		{   
			GameObject tmp = gifts[i];
			tmp.SetActive(true);
			tmp.transform.position = new Vector3(enemyplace[Mathf.RoundToInt(Random.Range(0f,enemyplace.Length-1f))], 0, (i*5) + 8 + transform.position.z);
		}
		
    }
	
	void DestroyGift () {
	
		for(int i = 0; i < 5; i = i+1)  // buat jebakan
		{  
			GameObject tmp = gifts[i];
			tmp.SetActive(false);
		}
		
    }
	
	void CreateBuilding (){
		
		for(int i =0; i < building_left.Length; i = i+1)
		{
			building_left[i].SetActive(false);
		}
		building_left[Mathf.RoundToInt(Random.Range(0f,building_left.Length-1f))].SetActive(true);
		
		for(int i =0; i < building_right.Length; i = i+1)
		{
			building_right[i].SetActive(false);
		}
		building_right[Mathf.RoundToInt(Random.Range(0f,building_right.Length-1f))].SetActive(true);
	}
}
