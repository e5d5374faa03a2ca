using UnityEngine;

public class Ratebutton : MonoBehaviour {
	
	void Start () {
	
	}

	void Update () {
	
	}
	public void Ratemy () {
	Debug.Log("Rate");
	#if UNITY_ANDROID
	Application.OpenURL("market://details?id=com.TALRAVEL.roadclash");
	#elif UNITY_WP8
	Application.OpenURL("#");
	#endif
		}
}
