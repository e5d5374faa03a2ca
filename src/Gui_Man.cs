/*
 * Switches menu panels on and off in response to buttons and the Escape key. The gover flag marks
 * that the store or leaderboard was opened from the game-over screen. When it is set, Homeb
 * reloads the "bahu1" scene instead of swapping panels. Pauseg freezes time, silences the player's
 * audio and sends "Showads" to the object named "Admobman".
 */
using UnityEngine;
using UnityEngine.UI;

public class Gui_Man : MonoBehaviour {
	public GameObject homeui;
	public GameObject goverui;
	public GameObject gameui;
	public GameObject pauseui;
	public GameObject storeui;
	public GameObject scrolllist;
	public GameObject coinshort;
	public GameObject savemeui;//save me use for gover
	public GameObject savemetimer;
	public GameObject nextbut;
	public GameObject purchaseui;
	public GameObject topui;
	public GameObject optionui;
	public GameObject helpui;
	public GameObject quitui;
	public GameObject mplayer;
	/// <summary>
	/// Only Storebgover and Topbgover set this, and nothing here clears it; a scene reload creates
	/// a fresh instance where it starts false.
	/// </summary>
	bool gover=false;
	GameObject adman;

	// Use this for initialization
	void Start () {
	

		// Two seconds later, PlayBGM starts the music only if the home panel is still showing.
		Invoke("PlayBGM",2);
		adman=GameObject.Find("Admobman");
	}
	void Update () {
	

		// The checks run in a fixed order and only the first active panel is handled per press.
		// That order makes Escape act as a back button: home asks to quit, options or leaderboard
		// go home, help goes to options, quit cancels, and gameplay pauses.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(homeui.activeInHierarchy)
			{
				Showquitui();
			}
			else if (optionui.activeInHierarchy==true || topui.activeInHierarchy==true)
			{
				Homeb();
			}
			else if (helpui.activeInHierarchy==true)
			{
				Optionb();
			}
			else if (quitui.activeInHierarchy==true)
			{
				QuitNobut();
			}
			else if (gameui.activeInHierarchy==true)
			{
				Pauseg();
			}

		}
	}
	
	
	public void Homeb()
	{
		if(gover)
		{
			// Reloading the scene discards the finished run instead of rebuilding the menu panels
			// by hand.
			Application.LoadLevel("bahu1");
		}
		else
		{
		goverui.SetActive(false);
		optionui.SetActive(false);
		topui.SetActive(false);
		homeui.SetActive(true);
		homeui.GetComponent<AudioSource>().Play();
		}
	}
	
	public void Storeb()
	{
		// Hides the coin-shortage panel and shows the scroll list again, so the store always opens
		// on its list.
		Exitcoinshort();
		homeui.SetActive(false);
		purchaseui.SetActive(false);
		storeui.SetActive(true);
	}
	public void Storebgover()
	{
		Exitcoinshort();
		gover=true;
		goverui.SetActive(false);
		storeui.SetActive(true);
	}
	public void Exitcoinshort()
	{
		coinshort.SetActive(false);
		scrolllist.SetActive(true);
	}

	public void Gameoverui()
	{
		goverui.SetActive(true);
		savemeui.SetActive(false);
	}
	public void Disabletimer()
	{
		savemetimer.SetActive(false);
		nextbut.SetActive(true);
	}
	public void Getmoreb()
	{
		purchaseui.SetActive(true);
		storeui.SetActive(false);

	}
	public void Topb()
	{
		topui.SetActive(true);
		homeui.SetActive(false);
		goverui.SetActive(false);
	}
	public void Topbgover()
	{
		gover=true;
		topui.SetActive(true);
		goverui.SetActive(false);
	}
	public void Optionb()
	{
		optionui.SetActive(true);
		homeui.SetActive(false);
		helpui.SetActive(false);
	}
	public void Helpb()
	{

		optionui.SetActive(false);
		helpui.SetActive(true);

	}
	public void StopBGM()
	{

		GetComponent<AudioSource>().Stop();
	}
	public void PlayBGM()
	{
		if(homeui.activeInHierarchy)
		{

		GetComponent<AudioSource>().Play();
		}
	}
	public void Showquitui()
	{
		homeui.SetActive(false);
		quitui.SetActive(true);


	}
	public void QuitYesbut()
	{
		Debug.Log ("quit done");
		Application.Quit();
	}
	public void QuitNobut()
	{
		quitui.SetActive(false);
		homeui.SetActive(true);
	}
	public void Pauseg()
	{
		// Disabling the AudioSource silences it; Resumeg enables it again and calls Play.
		mplayer.GetComponent<AudioSource>().enabled=false;
		mplayer.SendMessage("EnginesoundOff");
		pauseui.SetActive(true);
		// With timeScale at 0, FixedUpdate and timed Invoke calls stop until Resumeg sets it back
		// to 1. Update still runs, so Escape keeps working.
		Time.timeScale=0;
		gameui.SetActive(false);
		adman.SendMessage("Showads");
	}
	public void Resumeg()
	{
		gameui.SetActive(true);
		pauseui.SetActive(false);
		mplayer.GetComponent<AudioSource>().enabled=true;
		mplayer.GetComponent<AudioSource>().Play();
		mplayer.SendMessage("EnginesoundOn");
		Time.timeScale=1;
	}
	public void Ratemy()
	{
		Debug.Log ("Rate");
		Application.OpenURL("market://details?id=com.TALRAVEL.roadclash");
	}
	public void Privacypolicy()
	{
		Debug.Log ("read privacy policy");
		Application.OpenURL("https://privacy.example/privacypolicy");
	}

}
