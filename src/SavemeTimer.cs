/*
 * Counts down the continue offer. The sprite's fill drops by 0.25 per second from 1, and once it
 * is below 0.05, after 3.8 s, the game-over screen replaces the offer. Each enable restarts the
 * count.
 */
using UnityEngine;

public class SavemeTimer : MonoBehaviour {
	public GameObject savemeui, goverui;
	private bool timerstart;
	void Start () {
	
	}

	void FixedUpdate () {
		if(timerstart){
			GetComponent<UISprite> ().fillAmount-=Time.deltaTime*0.25f;
			if(GetComponent<UISprite> ().fillAmount<0.05f){
				timerstart=false;
				goverui .SetActive(true);
				savemeui.SetActive(false);
			}
		}
	}
	void OnEnable(){
		timerstart=true;
		GetComponent<UISprite> ().fillAmount=1;

	}
}
