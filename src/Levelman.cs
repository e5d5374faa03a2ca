/*
 * Builds an endless track by recycling four tile objects in turn. Each time the player passes
 * nexttiledis, that mark moves on 50 units and the next tile is placed 100 units beyond it.
 * Meanwhile enemybikerate drops toward 3 at growing distances, which raises the chance that a tile
 * gets enemies instead of collectables. Counters place an item every 11th tile and a lifesaver
 * every 201st tile, and the lifesaver count is kept in PlayerPrefs. Tile contents are requested
 * from the tile itself through SendMessage.
 */
using UnityEngine;

public class Levelman : MonoBehaviour {

	public static int enemyrate=1;
	/// <summary>
	/// Because it is static, its lowered value lasts across scene loads within one session.
	/// </summary>
	public static int enemybikerate=8;
	public Transform playermain;
	public Transform[]tiles;
	public Transform[] obstacles;
	public float[] place;
	public Transform[] enemys;
	public float[] enemyplace;
	public Transform[] collectables;

	public GameObject[] tile;
	/// <summary>
	/// Starting at 3 makes the first placed tile tile[3]; after that the index wraps through 0 to
	/// 3, so four entries are expected.
	/// </summary>
	int tileindex=3;

	public Transform bridge;
	public GameObject[] item;
	public GameObject lifesaver;


	GameObject desobject;
	Transform newtile;
	float nexttiledis;
	float enemyratedis;
	int itemsrate=0;


	
	
	
	// Use this for initialization
	void Start () {

		if(PlayerPrefs.HasKey("lifesaverspawner"))
		{

		}
		else
		{
			PlayerPrefs.SetInt("lifesaverspawner",0);
		}


	}
	
	void FixedUpdate () {

		if(playermain.position.z>nexttiledis)
		{
			// Example: nexttiledis starts at 0, so when the player passes z 0 it becomes 50 and a
			// tile is placed at 150.
			nexttiledis+=50;

			if(enemybikerate>3)
			{
			
				if(playermain.position.z>enemyratedis)
				{
					enemybikerate--;
					// Trace from 0: the rate drops 8→7 and the next step is at 300, then 7→6 at
					// 900, 6→5 at 1800, 5→4 at 3000 and 4→3 at 4500. The rate then stops dropping
					// because it is no longer above 3.
					enemyratedis+=(8-enemybikerate)*300;
					Debug.Log ("enemybike rate= "+enemybikerate);
				}

			}

	
			CreateTile();
		}



	}

	void Destroyit()
	{

		Destroy(desobject);
	}
	void  CreateTile()
	{
		newtile=tile[tileindex].transform;
		
		newtile.position=new Vector3(0,0,nexttiledis+100);
	
	   // The counter runs from 0 to 10, so an item appears on every 11th tile.
	   if(itemsrate==10)
	   {
		itemsrate=0;
		CreateItem();
		}
		else
		{
		itemsrate++;
		}
	// The count is saved in PlayerPrefs, so progress toward the next lifesaver carries over to
	// later sessions.
	if(PlayerPrefs.GetInt("lifesaverspawner")==200)
	{
		PlayerPrefs.SetInt("lifesaverspawner",0);
		CreateLivesaver();
	}
	else
	{
		PlayerPrefs.SetInt("lifesaverspawner",PlayerPrefs.GetInt("lifesaverspawner")+1);
	}

	  if(newtile.tag=="tile")
	  {
			// rand is uniform in [1, enemybikerate] and enemies appear when it is at most 2, with
			// a chance of about 1/(rate−1). That is 1/7 at rate 8 and 1/2 at rate 3.
			float rand=Random.Range(1f,enemybikerate);
			newtile.SendMessage("CreateObstacle");
		   newtile.SendMessage("CreateBuilding");
			if(rand==2 || rand <2)
			{
				Debug.Log ("create enemyenemyrate = "+enemyrate);
				newtile.SendMessage("DestroyCollectable");
				newtile.SendMessage("CreateEnemy");
			}
			else
			{
				newtile.SendMessage("DestroyEnemy");
				newtile.SendMessage("CreateCollectable");
			}
	   }
	  else
	  {
			CreateBridge();
	  }
	 
		if(tileindex==3)
		{
			tileindex=0;
		}
		else
		{
			tileindex++;
		}

		}
	void CreateCollectable()
	{
		// Rounding a float drawn from 0 to Length−1 makes the first and last indices half as
		// likely as the others.
		int rand1=Mathf.RoundToInt(Random.Range(0f,place.Length-1f));
		for(int i=1;i<8;i++)
		{

			Transform tempcollectable=Instantiate(collectables[Mathf.RoundToInt(Random.Range(0f,collectables.Length-1f))],newtile.position,newtile.rotation)as Transform;
			tempcollectable.parent=newtile.transform;
			// Places seven collectables in one lane, 10, 13 and so on up to 28 units ahead of the
			// tile.
			tempcollectable.transform.Translate(Vector3.forward*((i*3)+7));
			tempcollectable.transform.Translate(Vector3.right*place[rand1]);
		}
	}
	void CreateBridge()
	{
		Transform tempbridge=Instantiate(bridge,newtile.position,newtile.rotation)as Transform;
		tempbridge.parent=newtile.transform;
		tempbridge.transform.Translate(Vector3.right*place[Mathf.RoundToInt(Random.Range(0f,place.Length-1f))]);
	}
	void CreateItem()
	{
		GameObject tempitem=item[Mathf.RoundToInt(Random.Range(0f,item.Length-1f))];
		tempitem.SetActive(true);
		tempitem.transform.position=new Vector3(place[Mathf.RoundToInt(Random.Range(0f,place.Length-1f))],0,30+newtile.position.z);
	}
	void CreateLivesaver()
	{
		lifesaver.SetActive(true);
		lifesaver.transform.position=new Vector3(place[Mathf.RoundToInt(Random.Range(0f,place.Length-1f))],0,35+newtile.position.z);
	}
}
