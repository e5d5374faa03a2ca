using UnityEngine;

public class PowerAttackbuy : MonoBehaviour {
	public GameObject coinshort;
	public AudioClip buysound;
	public GameObject scrolllist;
	public string keyname;
	public GameObject attacknolebel;
	public int powerprice;

	void Start () {
	
	}

	void Update () {
	
	}
	void OnEnable(){
		attacknolebel.GetComponent<UILabel>().text="x "+PlayerPrefs.GetInt(keyname);
	}
	public void OnBuybut(){
	// Needs at least as many coins as the price. The price is then taken from the saved total.
	if(PlayerPrefs.GetInt("totalcoin")>=powerprice){
		PlayerPrefs.SetInt(keyname,PlayerPrefs.GetInt(keyname)+1);
		attacknolebel.GetComponent<UILabel>().text="x "+PlayerPrefs.GetInt(keyname);
		GetComponent<AudioSource>().PlayOneShot(buysound);
		PlayerPrefs.SetInt("totalcoin",PlayerPrefs.GetInt("totalcoin")-powerprice);
		
	}else{
		coinshort.SetActive(true);
		scrolllist.SetActive(false);
}
	}

}
