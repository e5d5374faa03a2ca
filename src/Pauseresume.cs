/*
 * Pauses and resumes gameplay. Pauseg silences the player's audio, sends "EnginesoundOff", shows
 * the pause menu and sets timeScale to 0, and Resumeg reverses each step. OnApplicationPause calls
 * Pauseg whether the app is pausing or resuming. Resumenow restarts the audio and time and hides
 * the resume timer, but does not switch any panel or send "EnginesoundOn".
 */
using UnityEngine;
using UnityEngine.UI;

public class Pauseresume : MonoBehaviour {

    public GameObject pmenu;
    public GameObject gameui;
    public GameObject mplayer;

    public GameObject resumetimer;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	//pause game
	public void Pauseg()
	{
		
		mplayer.GetComponent<AudioSource>().enabled=false;
		mplayer.SendMessage("EnginesoundOff");
		pmenu.SetActive(true);
		Time.timeScale=0;
		gameui.SetActive(false);
		
	}
	//resume now
public void Resumeg()
	{
		
		gameui.SetActive(true);
		pmenu.SetActive(false);
		mplayer.GetComponent<AudioSource>().enabled=true;
		mplayer.GetComponent<AudioSource>().Play();
		mplayer.SendMessage("EnginesoundOn");
		Time.timeScale=1;
		
	}
	void OnApplicationPause(bool pauseStatus) {
		  // pauseStatus is ignored, so returning to the app also shows the pause menu.
		  Pauseg();
		
      }
	void OnApplicationFocus( bool focusStatus  )
	{
	}
	
		public void Resumenow()
	{
		mplayer.GetComponent<AudioSource>().enabled=true;
		mplayer.GetComponent<AudioSource>().Play();
		Time.timeScale=1;
		resumetimer.SetActive(false);
	}
}
