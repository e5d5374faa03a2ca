/*
 * Drives a five-step shield upgrade stored as a level from 10 to 50 under a configurable
 * PlayerPrefs key. OnEnable redraws the progress bar and the next price from that level. OnBuybut
 * spends coins from the shared totalcoin key to raise the level by one step and updates the same
 * widgets. At level 50 the buy button is swapped for the full indicator, and when coins fall short
 * the coinshort panel replaces the scroll list.
 */
using UnityEngine;

public class ShieldUpgrade : MonoBehaviour {
	
	public GameObject coinshort;
	public AudioClip buysound;
	public GameObject pbar;
	public GameObject coinlebel;
	public GameObject buybut;
	public GameObject fullgui;
	public GameObject scrolllist;
	/// <summary>
	/// PlayerPrefs key for this upgrade's level; a key that was never set reads as 0.
	/// </summary>
	public string keyname;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnEnable(){
		// Bar fill is the level divided by 100, and the label shows the price of the next step, so
		// level 20 shows a 0.2 fill and 400. At any other level, including 0 for an unset key, no
		// branch runs and the widgets keep their scene state.
		if (PlayerPrefs.GetInt(keyname) == 10){
			pbar.GetComponent<UISprite>().fillAmount = .1f;
			coinlebel.GetComponent<UILabel>().text = "100";
		}else if (PlayerPrefs.GetInt(keyname) == 20){
			pbar.GetComponent<UISprite>().fillAmount = .2f;
			coinlebel.GetComponent<UILabel>().text = "400";
		}else if (PlayerPrefs.GetInt(keyname) == 30){
			pbar.GetComponent<UISprite>().fillAmount = .3f;
			coinlebel.GetComponent<UILabel>().text = "800";
		}else if (PlayerPrefs.GetInt(keyname) == 40){
			pbar.GetComponent<UISprite>().fillAmount = .4f;
			coinlebel.GetComponent<UILabel>().text = "1200";
		}else if (PlayerPrefs.GetInt(keyname) == 50){
			pbar.GetComponent<UISprite>().fillAmount = .5f;
			buybut.SetActive(false);
			fullgui.SetActive(true);
		}
	}
	
	public void OnBuybut(){
		// Each branch checks the price of its next step and, on success, stores the new level
		// before it deducts the coins. A level outside 10 to 40 changes nothing. Example: at level
		// 30 with 1000 coins, the level becomes 40, the label shows 1200 and 200 coins remain.
		if (PlayerPrefs.GetInt(keyname) == 10){
			if(PlayerPrefs.GetInt("totalcoin") >= 100){
				PlayerPrefs.SetInt(keyname, 20);
				
				GetComponent<AudioSource>().PlayOneShot(buysound);
				
				pbar.GetComponent<UISprite>().fillAmount = .2f;
				coinlebel.GetComponent<UILabel>().text = "400";
				
				PlayerPrefs.SetInt("totalcoin", PlayerPrefs.GetInt("totalcoin")-100);
			}else{
				coinshort.SetActive(true);
				scrolllist.SetActive(false);
			}
		}else if (PlayerPrefs.GetInt(keyname) == 20){
			if(PlayerPrefs.GetInt("totalcoin") >= 400){
				PlayerPrefs.SetInt(keyname, 30);
				
				GetComponent<AudioSource>().PlayOneShot(buysound);
				
				pbar.GetComponent<UISprite>().fillAmount = .3f;
				coinlebel.GetComponent<UILabel>().text = "800";
				
				PlayerPrefs.SetInt("totalcoin", PlayerPrefs.GetInt("totalcoin")-400);
			}else{
				coinshort.SetActive(true);
				scrolllist.SetActive(false);
			}
		}else if (PlayerPrefs.GetInt(keyname) == 30){
			if(PlayerPrefs.GetInt("totalcoin") >= 800){
				PlayerPrefs.SetInt(keyname, 40);
				
				GetComponent<AudioSource>().PlayOneShot(buysound);
				
				pbar.GetComponent<UISprite>().fillAmount = .4f;
				coinlebel.GetComponent<UILabel>().text = "1200";
				
				PlayerPrefs.SetInt("totalcoin", PlayerPrefs.GetInt("totalcoin")-800);
			}else{
				coinshort.SetActive(true);
				scrolllist.SetActive(false);
			}
		}else if (PlayerPrefs.GetInt(keyname) == 40){
			if(PlayerPrefs.GetInt("totalcoin") >= 1200){
					PlayerPrefs.SetInt(keyname, 50);
				
				GetComponent<AudioSource>().PlayOneShot(buysound);
				
				pbar.GetComponent<UISprite>().fillAmount = .5f;
				
				PlayerPrefs.SetInt("totalcoin", PlayerPrefs.GetInt("totalcoin")-1200);
				
				buybut.SetActive(false);
				fullgui.SetActive(true);
			}else{
				coinshort.SetActive(true);
				scrolllist.SetActive(false);
			}
		}
	}
}
