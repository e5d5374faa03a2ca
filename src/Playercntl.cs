/*
 * Drives the player's run. While the static death flag is false, Update moves the player forward,
 * turns swipes into left or right attacks and turns device tilt into sideways steering, and
 * FixedUpdate adds distance score. Other scripts reach it by SendMessage with method names such as
 * Ondie, Hitbyenemy, KillEnemy and OnCollect, which change health, score, coins and the counters
 * saved in PlayerPrefs. A run starts only through LetsPlay, either directly or at the end of the
 * intro camera roll, and a death leads to Ondie and then Gaover. Static flags set before a scene
 * reload (playag, saveme) tell the next Start which of these paths to take.
 */
using UnityEngine;

public class Playercntl : MonoBehaviour {

	public float speed;
	public float movespeed, moveboundary;
	public GameObject bahubaali, horse, horseneck, pbar;
	public UnityEngine.UI.Slider pbars;
	public GameObject coinui, scoreui;
	public UnityEngine.UI.Text scoreuitext;
	public GameObject dustpart, bahubaalidie;
	public AudioClip bladesound, hitsound, diesound, enemydiesound, coinsound, power1sound, power2sound, itemsound, horsesound, enemyattack, santaho;
	public AudioSource enginesoundsource;
	/// <summary>
	/// Static, so it keeps its value across scene reloads. It starts true, which keeps Update and
	/// scoring idle until LetsPlay clears it; Ondie and BridgeMiss set it again.
	/// </summary>
	public static bool death=true;
	public GameObject weapon;
	public GameObject power1, power2;
	public GameObject menuui, gameui, goverui, rollcamobj, rollcam, mcam, shield, coinshortui, savemebut, savemetimer, nextbut;
	/// <summary>
	/// Session totals shared as statics. LetsPlay zeroes both unless the run is a continued one.
	/// </summary>
	public static int coin, score;
	private UISlider pbarsl;
	private UILabel coinuil, scoreuil;
	/// <summary>
	/// Health as a fraction, 1 at start. Every change is copied to the slider, and a Hitbyenemy
	/// that brings it to 0 or below ends the run.
	/// </summary>
	private float phealth=1;
	/// <summary>
	/// playag and saveme are set just before the scene reloads and are read by the next Start.
	/// playerattacking is read by Playerman, which ignores hits while it is true.
	/// </summary>
	public static bool playag=false, saveme=false, playerattacking=false;
	public GameObject colneck, colbody;
	public GameObject  dirtbike, vincent, bikeragdoll;
	/// <summary>
	/// Swipe tracking: startPos is taken when a touch begins, and cpos and direction are updated
	/// while the finger moves.
	/// </summary>
	Vector2 startPos, cpos, direction;
	private bool canmove;
	/// <summary>
	/// canroll makes FixedUpdate move the intro camera. notmoving is set by Update when the tilt is
	/// inside the dead zone.
	/// </summary>
	private bool canroll=false, notmoving;
	float randomvalue;
	GameObject adman;

	void Start () {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        bahubaali.GetComponent<Animation>()["bahubaaliidle1"].speed=3;
		bahubaali.GetComponent<Animation>().Play("bahubaaliidle1");
		pbars.value=phealth;
		
		scoreuitext.text=""+score;
		
		// The wheels stop turning until LetsPlay sets this flag again.
		Rotatetire.runbike=false;

		adman=GameObject.Find("Admobman");
		// After PlayAgain, the reload plays the intro camera roll, which then calls LetsPlay.
		// After SavemePlay, the run resumes at once.
		if(playag){
			
			Rollcamcon();
			playag=false;
		}
		if(saveme){
			LetsPlay();
		}


		// Defaults are written only for keys that are not saved yet, so existing progress and
		// purchases are kept. hiscore and totalcoin start from the current statics.
		if(!PlayerPrefs.HasKey("hiscore")) {
			
			PlayerPrefs.SetInt("hiscore",score);
			
		}
		if(!PlayerPrefs.HasKey("totalcoin")) {
			
			PlayerPrefs.SetInt("totalcoin",coin);
			
		}
		if(!PlayerPrefs.HasKey("totallifesaver")) {
			
			PlayerPrefs.SetInt("totallifesaver",5);
			
		}
		if(!PlayerPrefs.HasKey("shieldtime")) {
			
			PlayerPrefs.SetInt("shieldtime",10);
			
		}
		if(!PlayerPrefs.HasKey("healvalue")) {
			
			PlayerPrefs.SetInt("healvalue",10);
			
		}
		if(!PlayerPrefs.HasKey("armourkey")) {
			
			PlayerPrefs.SetInt("armourkey",10);
			
		}

		if(!PlayerPrefs.HasKey("power1")) {
			
			PlayerPrefs.SetInt("power1",20);
			
		}
		if(!PlayerPrefs.HasKey("power2")) {
			
			PlayerPrefs.SetInt("power2",10);
			
		}
		if(!PlayerPrefs.HasKey("soundvol")) {
			
			PlayerPrefs.SetFloat("soundvol",1);
			
		}
		if(!PlayerPrefs.HasKey("remove_ads")) {
			
			PlayerPrefs.SetInt("remove_ads",0);
			
		}
	}

	void Update (){
		if(!death){
		transform.Translate(Vector3.forward* speed*Time.deltaTime);
		
		
			// Swipes are read only at normal time scale, so a paused game ignores them, while the
			// tilt code below still runs.
			if(Time.timeScale==1){
         for (int i = 0; i < Input.touchCount; ++i) {
             
			if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				startPos = Input.GetTouch(i).position;
				Debug.Log("touch start");
			}

			if(Input.GetTouch(i).phase ==TouchPhase.Moved)
			{
				cpos = Input.GetTouch(i).position;
				direction = cpos - startPos;
				canmove=true;
				Debug.Log("touch moved");
			}

			// A swipe counts only after the finger has moved and the total move is longer than 10
			// pixels. The larger axis decides: a move of (40, 15) is horizontal, and since x rose
			// it is a right attack. Vertical swipes do nothing.
			if(Input.GetTouch(i).phase == TouchPhase.Ended && canmove&& (direction.magnitude>10))
			{
				Debug.Log("touch ended");
				canmove=false;
				if(Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
				{
					// it's a horizontal swipe
					if ( cpos.x > startPos.x)                // a right swipe 
					{
						Sra();
					}
					else if (cpos.x < startPos.x)            // a left swipe
					{
						Sla();
					}
				}
				else
				{
				

					if (cpos.y > startPos.y)                // up swipe
					{
					}
					else if (cpos.y < startPos.y)            // Down swipe
					{
					}
				}
			}
			
        } 
		}

		// Tilt past 0.1 in either direction steers. Within ±0.1 the bike is marked as not moving,
		// so FixedUpdate can level it.
		if(Input.acceleration.x>0.1f){
			Moveright();
			notmoving=false;
		}else
		if(Input.acceleration.x<-0.1f){
			Moveleft();
			notmoving=false;
		}
		else{
			notmoving=true;
		}

		}
	}

	void FixedUpdate() {
		if(!death){
			// Inside FixedUpdate, Time.deltaTime is the fixed step. At a 0.02 s step each step
			// adds 2 points, about 100 per second.
			score+=Mathf.RoundToInt(Time.deltaTime*100f);
			scoreuitext.text=""+score;
		}
		// The intro camera backs away at 5 units/s and rises at 0.5 units/s until its z passes -9,
		// and then the run starts.
		if(canroll){
			rollcamobj.transform.Translate(Vector3.back*Time.deltaTime*5f);
			rollcamobj.transform.Translate(Vector3.up*Time.deltaTime*0.5f);
			if(rollcamobj.transform.position.z<-9){
				canroll=false;
				LetsPlay();
					
			}
		}
		// The saved high score follows the live score whenever the score overtakes it.
		if(PlayerPrefs.GetInt("hiscore")<score){
			PlayerPrefs.SetInt("hiscore",score);
		}
		Mathf.Clamp01(phealth);
		// Volume is reapplied from the saved setting every step, so a settings change takes effect
		// at once.
		AudioListener.volume=PlayerPrefs.GetFloat("soundvol");

		if(notmoving){

			// Eases the bike's lean back toward the player's own rotation when there is no tilt
			// input.
			dirtbike .transform.rotation= Quaternion.Lerp(dirtbike .transform.rotation,transform.rotation,Time.deltaTime*3.3f);
		}
	}
//----------------------------------------------------------------
	

	void PlayIdle()
	{
		// Ends the attack window opened by Sra or Sla: hits count again, and the weapon collider
		// stops touching enemies.
		playerattacking=false;
		if(!death){
			weapon.GetComponent<BoxCollider>() .enabled=false;
		}
	}
	void PowerDeactive(){
		// Turns off both power effects, whichever one was used. It is invoked 1 s after Powera1,
		// Powera2 or their Appy versions.
		power1.GetComponent<ParticleEmitter>().emit= false;
		power2.GetComponent<ParticleEmitter>().emit= false;
		power1.SetActive(false);
		power2.SetActive(false);
	}
	void Moveright()
	{
		// Movement is limited to x between -moveboundary and moveboundary.
		if(transform.position.x<moveboundary)
		transform.Translate(Vector3.right*movespeed*Time.deltaTime);
		
		// Lean is added only while the bike's z angle is within 10 degrees of upright, so it stops
		// near ±10 degrees.
		if(dirtbike .transform.eulerAngles.z>350||dirtbike .transform.eulerAngles.z<10){
				dirtbike .transform.Rotate(Vector3.forward*-0.2f);
		}
	}
	void Moveleft()
	{
		// Mirror of Moveright, with the opposite step and lean.
		if(transform.position.x>moveboundary*-1)
		transform.Translate(Vector3.left*movespeed*Time.deltaTime);
		
		if(dirtbike .transform.eulerAngles.z>350||dirtbike .transform.eulerAngles.z<10){
				dirtbike.transform.Rotate(Vector3.forward*0.2f);
		}
	}
	void Crouch()
	{
		horseneck.GetComponent<Animation>(). Play("neck rotate");
		horse.GetComponent<Animation>(). PlayQueued("horse_galloping");
		colneck.GetComponent<Animation>().Play("nechcolanim");
	}
	void Jump()
	{
		if(!bahubaali.GetComponent<Animation>(). IsPlaying("horse_jump")){
		horse.GetComponent<Animation>(). Play("horse_jump");
		horse.GetComponent<Animation>(). PlayQueued("horse_galloping");
		colbody.GetComponent<Animation>().Play("bodycolanim");
		}
	}
	void Sra()
	{
		playerattacking=true;
		// Random.Range with int arguments returns 1 or 2. The 1.5 test therefore picks a kick with
		// a wheelie on 2 and a punch on 1, about equally often.
		randomvalue=Random.Range(1,3);
		if(randomvalue>1.5f){
			vincent .GetComponent<Animation>().Play("right _kick");
			dirtbike.GetComponent<Animation>().CrossFade("bike _wheele");
		}
		else{
			vincent .GetComponent<Animation>().Play("head_down");
			vincent .GetComponent<Animation>().CrossFade("right _punch");
		}
		
		vincent .GetComponent<Animation>().PlayQueued("bike _idle1");
		// The weapon collider is enabled on the right side (x = 2) only when the other character
		// is not crouching. PlayIdle then closes the attack window after three times the kick
		// clip's length.
		if(!bahubaali.GetComponent<Animation>().IsPlaying("bahubaalicrouch")){
		GetComponent<AudioSource>().PlayOneShot(bladesound);
		weapon.GetComponent<BoxCollider>() .enabled=true;
		weapon.transform.localPosition=new Vector3(2f,0,0);
		Invoke("PlayIdle",vincent .GetComponent<Animation>()["left _kick"].length*3);
		}
	}
	void Sla()
	{
		playerattacking=true;
		randomvalue=Random.Range(1,3);
		if(randomvalue>1.5f){
			vincent .GetComponent<Animation>().Play("left _kick");
			dirtbike.GetComponent<Animation>().CrossFade("bike _wheele");
		}
		else{
			vincent .GetComponent<Animation>().Play("head_down");
			vincent .GetComponent<Animation>().CrossFade("left _punch");
		}
	
		vincent .GetComponent<Animation>().PlayQueued("bike _idle1");
		// Same as Sra, except the weapon is placed on the left at x = -2.
		if(!bahubaali.GetComponent<Animation>().IsPlaying("bahubaalicrouch")){
			GetComponent<AudioSource>().PlayOneShot(bladesound);
			weapon.GetComponent<BoxCollider>() .enabled=true;
			weapon.transform.localPosition=new Vector3(-2f,0,0);
			Invoke("PlayIdle",vincent .GetComponent<Animation>()["left _kick"].length*3);
		}
	}
	public	void Powera1(){
		if(!death){
		// Each use costs one saved charge, and with none left nothing happens. The effect is
		// stopped after 1 s.
		if(PlayerPrefs.GetInt("power1")>=1){
		PlayerPrefs.SetInt("power1",PlayerPrefs.GetInt("power1")-1);
		GetComponent<AudioSource>().PlayOneShot(power1sound);
		power1.SetActive(true);
		power1.GetComponent<ParticleEmitter>().emit= true;
		Invoke("PowerDeactive",1f);
		}

		}
	}
	void Appypower1(){
		// Same effect as Powera1, but without spending a charge or checking death.
		GetComponent<AudioSource>().PlayOneShot(power1sound);
		power1.SetActive(true);
		power1.GetComponent<ParticleEmitter>().emit= true;
		Invoke("PowerDeactive",1f);
		
	}
	public	void Powera2(){
		if(!death){
		// Same as Powera1, for the second power and its own saved count.
		if(PlayerPrefs.GetInt("power2")>=1){
		PlayerPrefs.SetInt("power2",PlayerPrefs.GetInt("power2")-1);
		GetComponent<AudioSource>().PlayOneShot(power2sound);
		power2.SetActive(true);
		power2.GetComponent<ParticleEmitter>().emit= true;
		Invoke("PowerDeactive",1f);
		
		}

		}
	}
	void Appypower2(){
		// Same effect as Powera2, with no charge spent.
		GetComponent<AudioSource>().PlayOneShot(power2sound);
		power2.SetActive(true);
		power2.GetComponent<ParticleEmitter>().emit= true;	
		Invoke("PowerDeactive",1f);
	}

	

	public void Restartg(){
		// Reloading the scene resets all scene objects, while static fields keep their values.
		Application.LoadLevel("bahu1");
	}
	public void Hitbyenemy(bool isleft){
		// isleft comes from Playerman and picks the side of the hit animation.
		if(isleft){
		vincent .GetComponent<Animation>().Play("left _hit");
		}
		else{
		vincent .GetComponent<Animation>().Play("right _hit");
				
		}
		vincent .GetComponent<Animation>().PlayQueued("bike _idle1");
		GetComponent<AudioSource>().PlayOneShot(hitsound);
		// Each hit costs 1.31 minus 0.005 per armour point. With the default 10 that is 1.26, so
		// one hit from full health (1) leaves -0.26 and ends the run. Armour must be above 62
		// before a hit costs less than 1.
		phealth-=(1.31f-PlayerPrefs.GetInt("armourkey")*0.005f);
		Debug.Log("health="+phealth+"armourkeyvalue ="+PlayerPrefs.GetInt("armourkey"));
		pbars.value=phealth;
		// The death check stops a second Ondie when several hits arrive.
		if(phealth<=0&& !death){
			Ondie();
		}
	}
	void Ondie(){
		
		// Swaps the rider for the ragdoll, freezes physics, stops the engine sound, and shows the
		// game-over screen through Gaover 3 s later.
		phealth=0;
		pbars.value=phealth;
		death=true;
		horse.GetComponent<Animation>().Play("horse_death");
		dirtbike .SetActive(false);
		bikeragdoll.SetActive(true);
		bahubaali.SetActive(false);
		weapon.SetActive(false);
		GetComponent<AudioSource>().clip= diesound;
		GetComponent<AudioSource>().PlayOneShot(diesound);
		GetComponent<AudioSource>().loop=false;
		GetComponent<Rigidbody>().isKinematic=true;
		dustpart.SetActive(false);
		enginesoundsource.Stop();

		Invoke("Gaover",3f);
	}
	
	void OnCollect(){

		// Counts the coin both for this run and in the saved total that the shop spends.
		coin+=1;
		if(coinuil!=null)
		coinuil.text=""+coin;
		GetComponent<AudioSource>().PlayOneShot(coinsound);
		PlayerPrefs.SetInt("totalcoin",PlayerPrefs.GetInt("totalcoin")+1);
	}
	void    OnHeal(float health){
		phealth+=health;
		pbars.value=phealth;
	}
	void    OnArmour(float health){
		// Playerman passes healvalue × 0.01 here, which is 0.1 at the default.
		GetComponent<AudioSource>().PlayOneShot(itemsound);
		phealth+=health;
		pbars.value=phealth;
	}
	void    OnShield(){
		shield .SetActive(true);
		GetComponent<AudioSource>().PlayOneShot(itemsound);
		// The shield lasts the saved shieldtime in seconds, 10 by default.
		Invoke("Shieldoff",PlayerPrefs.GetInt("shieldtime"));
	}
	void  Shieldoff(){
		shield .SetActive(false);
	}
	void    OnFlyUP(){
		GetComponent<Animation>().Play("player go up");
		// Parenting the roll camera object to the player makes it follow the player's movement.
		rollcamobj. transform.parent=transform;
	}
	
	void    OnLifesaver(){
		GetComponent<AudioSource>().PlayOneShot(itemsound);
		// Adds one to the saved stock that SavemePlay spends.
		PlayerPrefs.SetInt("totallifesaver",PlayerPrefs.GetInt("totallifesaver")+1);
	
		
	}

	
	
	void    BridgeMiss(){
		// Falling after a missed bridge: death stops input and scoring, and the look-at child is
		// detached so it stays behind. Gravity and a 10 units/s downward start drop the body, and
		// the scene reloads after 3 s.
		death=true;
		transform.FindChild("Enemylookat"). parent=null;
		GetComponent<Rigidbody>().useGravity=true;
		GetComponent<Rigidbody>().velocity=Vector3.down*10;
		Invoke("Restartg",3f);
	}
	void    KillEnemy(int point){
	
		// The points come from the caller: 100 or 1000 from Playerman, 1000 from Powerattack.
		score+=point;
		GetComponent<AudioSource>().PlayOneShot(enemydiesound);
	}
	void    OnGift(int point){
		
		// Playerman sends 2000 for each gift.
		score+=point;
		GetComponent<AudioSource>().PlayOneShot(santaho);
	}
	
	public void    LetsPlay(){
	
		// Switches from the intro camera to the game camera and resets the position. It clears
		// death so Update and scoring resume, and sets the forward speed to 25 units/s.
		rollcam.SetActive(false);
		mcam.SetActive(true);
		transform.position=new Vector3(0,0,0);
		bahubaali.SetActive(true);
		bahubaali.GetComponent<Animation>().Play("bahubaaliidle1");
		horse.GetComponent<Animation>().Play("horse_galloping");
		death=false;
		// A fresh run resets enemy rates, score and coins. A continued run keeps them and only
		// hides the menu.
		if(!saveme){
		Levelman.enemyrate=0;
		Levelman.enemybikerate=8;
		score=0;
		coin=0;
	}
	else{
		menuui.SetActive(false);
	}
		speed=25;
		Rotatetire.runbike=true;
		enginesoundsource.Play();
		gameui.SetActive(true);
		// Cleared here so that a later reload does not resume again.
		saveme=false;
	}
	public void    Gaover(){
		// Asks the object found by name in Start to show an ad. It then switches to the game-over
		// screen and disables this object's audio source.
		adman.SendMessage("Showads");
		gameui.SetActive(false);
		goverui.SetActive(true);
		GetComponent<AudioSource>().enabled=false;
	}
	public void    Rollcamcon(){
		// Hides the menu and starts the camera roll, which FixedUpdate runs until it calls
		// LetsPlay.
		menuui.SetActive(false);
		canroll=true;
	}
	public	void PlayAgain(){

		// The flag survives the reload and makes the next Start play the camera roll.
		playag=true;

		Application.LoadLevel("bahu1");
	}
	
	public  void    SavemePlay()
	{
		
		// Continuing costs one saved lifesaver. With none left, the not-enough-coins panel
		// replaces the continue button and timer, and the next button appears.
		if(PlayerPrefs.GetInt("totallifesaver")>0){
		    PlayerPrefs.SetInt("totallifesaver",PlayerPrefs.GetInt("totallifesaver")-1); 
			saveme=true;
			Application.LoadLevel("bahu1");
		}
		else{
			coinshortui .SetActive(true);
			
			savemebut .SetActive(false);
			savemetimer .SetActive(false);
			nextbut .SetActive(true);
		}
	}
	void Enemyattack(){
		GetComponent<AudioSource>().PlayOneShot(enemyattack);
	}
	public void EnginesoundOn(){
		enginesoundsource.enabled=true;
		enginesoundsource.Play();
	}
	public void EnginesoundOff(){
		enginesoundsource.enabled=false;
		enginesoundsource.Stop();
	}
}
