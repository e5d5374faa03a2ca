/*
 * Shows the saved totalcoin count on its label and rereads it every physics step, so spending
 * elsewhere appears within a step.
 */
using UnityEngine;

public class Showcoin : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	
	}
	
	void Update () {
		
	}
	
	
	void FixedUpdate () {
		UILabel sc = GetComponent<UILabel>();
		sc.text = string.Empty + PlayerPrefs.GetInt("totalcoin");
	}
	
	void OnEnable () {
		UILabel sc = GetComponent<UILabel>();
		sc.text = string.Empty + PlayerPrefs.GetInt("totalcoin");
	}
}
