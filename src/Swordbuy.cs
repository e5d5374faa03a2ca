/*
 * Shop entry for one sword. Its keyname key holds 1 once the sword is owned, and the shared
 * sworduse key names the equipped sword; OnEnable and FixedUpdate turn these into the buy, use and
 * selected widgets. Buying spends totalcoin and equips the sword, and equipping tells the weapon
 * object to reselect.
 */
using UnityEngine;

public class Swordbuy : MonoBehaviour {
	
	public GameObject coinshort;
	public AudioClip buysound;
	public GameObject scrolllist;
	public string keyname;
	public GameObject pricelebel;
	public int swordprice;
	public GameObject buybutton;
	public GameObject usebutton;
	public GameObject selectedui;
	public GameObject weapon;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if(PlayerPrefs.HasKey(keyname) && PlayerPrefs.GetInt(keyname) == 1){
			buybutton.SetActive(false);
			if(PlayerPrefs.GetString("sworduse") == keyname){
				selectedui.SetActive(true);
				usebutton.SetActive(false);
			}else{
				selectedui.SetActive(false);
				usebutton.SetActive(true);
			}
		}
	}
	
	void OnEnable(){
		// The first visit seeds ownership and gives sword1 for free, which matches Weaponman's
		// default sworduse of sword1.
		if(!PlayerPrefs.HasKey(keyname)){
			if(keyname == "sword1"){
				PlayerPrefs.SetInt(keyname, 1);
			}else{
				PlayerPrefs.SetInt(keyname, 0);
			}
		}
		
		if(PlayerPrefs.GetInt(keyname) == 1){
			buybutton.SetActive(false);
			if(PlayerPrefs.GetString("sworduse") == keyname){
				selectedui.SetActive(true);
				usebutton.SetActive(false);
			}else{
				selectedui.SetActive(false);
				usebutton.SetActive(true);
			}
		}
		pricelebel.GetComponent<UILabel>().text = string.Empty + swordprice;
	}
	
	//painan ini ngatur pembelian sword image
	public void OnBuybut(){
		
		if(PlayerPrefs.GetInt("totalcoin") >= swordprice){
			PlayerPrefs.SetInt(keyname, 1);
			
			OnUsebut();
			GetComponent<AudioSource>().PlayOneShot(buysound);
			PlayerPrefs.SetInt("totalcoin", PlayerPrefs.GetInt("totalcoin")-swordprice);
			
		}else{
			coinshort.SetActive(true);
			scrolllist.SetActive(false);
		}
	}
	
	//painan ini ngatur pemakaian sword
	public void OnUsebut(){
		PlayerPrefs.SetString("sworduse", keyname);
		// Weaponman.Selectsword matches sworduse against the object names of its swords, so
		// keyname must equal the GameObject name of the matching sword.
		weapon.SendMessage("Selectsword");
	}
}
