/*
 * Shows the saved totallifesaver count on its label, rereading it every physics step and whenever
 * the object is enabled.
 */
using UnityEngine;

public class Showtotallifesaver : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	
	}
	
	void FixedUpdate () {
		UILabel sc = GetComponent<UILabel>();
		sc.text = string.Empty + PlayerPrefs.GetInt("totallifesaver");
	}
	
	void OnEnable () {
		UILabel sc = GetComponent<UILabel>();
		sc.text = string.Empty + PlayerPrefs.GetInt("totallifesaver");
	}
}
