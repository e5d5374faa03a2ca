/*
 * When enabled, writes the current score from Playercntl and the saved hiscore into whichever Text
 * fields are assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class Showscore : MonoBehaviour {
	
	public GameObject scoreui;
	public GameObject coinui;
	public GameObject hiscoreui;
	public Text scoretext;  
	public Text hiscoretext;    
	// Use this for initialization
	void Start () {
	
	
	}
	
	
	void FixedUpdate () {
	
	}

	public void Show_score () {
	}
	
	void OnEnable () {
		// The null checks let either text field be left unassigned.
		if (scoretext != null) {
			scoretext.text = string.Empty + Playercntl.score;
		}
				
		if (hiscoretext != null) {			
			hiscoretext.text = string.Empty + PlayerPrefs.GetInt ("hiscore");
		}
	}
}
