/*
 * Quits on Escape, which Android reports for the back button, and starts the ambient audio 1 s
 * after Start.
 */
using UnityEngine;

public class Quitbut : MonoBehaviour {
	void  Start () {
		Invoke("PlayAmbient",1f);
	}
	void  Update () {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
			Debug.Log("quit done");
		}
	}
	void PlayAmbient(){
		GetComponent<AudioSource>().Play();
	}
}
