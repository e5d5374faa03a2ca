// Starts scene "bahu1" as the example builds it, as a new run of the game would, with its saved
// settings in a file of its own; and the few looks into the scene that the tests share.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	public static void Start()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "bahu1-tests", Guid.NewGuid() + ".txt");
		Playercntl.death = true;
		Playercntl.playag = Playercntl.saveme = Playercntl.playerattacking = false;
		Playercntl.score = Playercntl.coin = 0;
		Levelman.enemybikerate = 8;
		Obstaclehammermon.lhs = true;
		Time.timeScale = 1;
		Input.acceleration = Vector3.zero;
		Advertisement.isSupported = true;
		Engine.quit = false;
		Engine.log.Clear();
		UnityEngine.Random.InitState(7);
		Bahu1.Register();
		Engine.LoadScene("bahu1");
	}

	public static void Do(params string[] commands) { foreach (string c in commands) Host.Do(c); }

	/// <summary>Taps Play and waits for the roll-in to end and the ride to begin.</summary>
	public static void Ride() { Do("Playermain.Rollcamcon", "2"); }

	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static bool Shown(GameObject panel) { return panel != null && panel.activeInHierarchy; }
	public static Playercntl Player { get { return Find("Playermain").GetComponent<Playercntl>(); } }
	public static Levelman Road { get { return Find("Levelman").GetComponent<Levelman>(); } }
	public static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	public static int Count(string logged) { return Engine.log.FindAll(l => l.Contains(logged)).Count; }
	public static string Label(string name) { return Find(name).GetComponent<UILabel>().text; }

	/// <summary>Puts the thing on the road where the rider is, dx to the side, and lets the physics see it.</summary>
	public static void Meet(GameObject thing, float dx = 0, float dz = 0)
	{
		thing.SetActive(true);
		thing.GetComponent<BoxCollider>().enabled = true;
		Vector3 rider = Player.transform.position;
		thing.transform.position = new Vector3(rider.x + dx, 0, rider.z + dz);
		Do("0.04");
	}

	/// <summary>Rides into an obstacle and waits for the game-over panel.</summary>
	public static void Crash()
	{
		Meet(Road.tile[1].GetComponent<Tileman>().obstacles[0]);
		Do("3.1");
	}

	/// <summary>The enemy of a road tile, laid by the tile itself.</summary>
	public static GameObject Enemy(int tile)
	{
		Road.tile[tile].SendMessage("CreateEnemy");
		return Road.tile[tile].GetComponent<Tileman>().enemys[0];
	}
}
