// One test for each thing the game does, through scene "bahu1" as the example builds it.
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// Each test begins with Game.Start, which gives it a fresh settings file and resets the static
/// flags, so no test relies on another. Numbers passed to Do are waits in seconds. Other strings
/// are named actions such as a tap on an object's method, a swipe, a tilt or the back key.
/// </summary>
public class JobTests
{
	[Fact]
	public void FirstStart_SeedsMissingDefaultsOnce_ShowsHome_StartsSounds()
	{
		Start();
		// The key is written before the first frame, so seeding the defaults must leave a key that
		// already exists alone.
		PlayerPrefs.SetInt("totalcoin", 77);
		Do("0.9");
		// The home music starts between 0.9 and 1.1 s, and the Gui source starts between 1.1 and
		// 2.1 s.
		Assert.False(Find("homeui").GetComponent<AudioSource>().isPlaying);
		Do("0.2");
		Assert.True(Find("homeui").GetComponent<AudioSource>().isPlaying);
		Assert.False(Find("Gui").GetComponent<AudioSource>().isPlaying);
		Do("1");
		Assert.True(Find("Gui").GetComponent<AudioSource>().isPlaying);
		Assert.True(Shown(Find("homeui")));
		Do("Gui.Storeb");
		// Assigning the path to itself drops the cached values, so the checks below read what
		// reached the file rather than what is held in memory.
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.Equal(77, Pref("totalcoin"));
		// The fallback of -1 makes a key that was never written fail here, instead of passing as
		// the default 0 that hiscore and remove_ads expect.
		foreach (var (key, value) in new[] { ("hiscore", 0), ("totallifesaver", 5), ("shieldtime", 10), ("healvalue", 10), ("armourkey", 10),
			("power1", 20), ("power2", 10), ("remove_ads", 0), ("lifesaverspawner", 0), ("sword1", 1) })
			Assert.Equal(value, PlayerPrefs.GetInt(key, -1));
		Assert.Equal(1f, PlayerPrefs.GetFloat("soundvol"));
		Assert.Equal("sword1", PlayerPrefs.GetString("sworduse"));
	}

	[Fact]
	public void Play_RollsInThenRides_ScoringAndSavingTheBest()
	{
		Start();
		// The roll-in ends between 1.7 and 2.0 s. Until then death keeps the true that Start set.
		Do("Playermain.Rollcamcon", "1.7");
		Assert.False(Shown(Find("homeui")));
		Assert.True(Playercntl.death);
		Do("0.3");
		Assert.False(Playercntl.death);
		// Find gives null both for an inactive object and for a destroyed one, so either way
		// counts as the roll camera being gone.
		Assert.True(Shown(Find("mcam")) && Find("rollcam") == null);
		Assert.Equal(25, Player.speed);
		int score = Playercntl.score;
		float z = Player.transform.position.z, wheel = Find("wheelfront").transform.eulerAngles.x;
		Do("1");
		// At speed 25 one second covers about 25 units and scores about 100. The ranges allow for
		// frame steps.
		Assert.InRange(Playercntl.score - score, 95, 105);
		Assert.InRange(Player.transform.position.z - z, 24, 26);
		// On a first run the saved best follows the live score as it rises.
		Assert.Equal(Playercntl.score, Pref("hiscore"));
		Assert.Equal("" + Playercntl.score, Find("score").GetComponent<UnityEngine.UI.Text>().text);
		Assert.NotEqual(wheel, Find("wheelfront").transform.eulerAngles.x);
		// The main camera trails the rider by 5 to 7 units.
		Assert.InRange(Player.transform.position.z - Find("mcam").transform.position.z, 5, 7);
	}

	[Fact]
	public void Tilt_MovesToTheBoundaryAndLeans_DeadZoneEasesUpright()
	{
		Start();
		Ride();
		// A full right tilt for one second reaches the boundary near x 3.5. It leans the bike
		// about 10 degrees, which reads as 350 because euler angles run from 0 to 360.
		Do("tilt-right", "1");
		Assert.InRange(Player.transform.position.x, 3.5f, 3.6f);
		Assert.InRange(Find("dirtbike").transform.eulerAngles.z, 349.5f, 350.5f);
		// A tilt of 0.09 lies in the dead zone: the rider stays put and the lean eases back to
		// just under 360, that is, upright.
		Input.acceleration = new Vector3(0.09f, 0, 0);
		Do("1");
		Assert.InRange(Player.transform.position.x, 3.5f, 3.6f);
		Assert.True(Find("dirtbike").transform.eulerAngles.z > 359.5f);
		// Two seconds to the left cover the 7 units to -3.5 and lean the bike about 10 degrees the
		// other way.
		Do("tilt-left", "2");
		Assert.InRange(Player.transform.position.x, -3.6f, -3.5f);
		Assert.InRange(Find("dirtbike").transform.eulerAngles.z, 9.5f, 10.5f);
	}

	[Fact]
	public void Swipe_AttacksOnThatSide_SwordKillsFor1000()
	{
		Start();
		Ride();
		Animation vincent = Find("vincent").GetComponent<Animation>();
		BoxCollider sword = Find("weapon").GetComponent<BoxCollider>();
		// The clip names keep their space before the underscore.
		Do("swipe-left");
		Assert.True(vincent.IsPlaying("left _kick") || vincent.IsPlaying("left _punch"));
		Assert.True(sword.enabled && Playercntl.playerattacking);
		// After 1.6 s the sword's collider and the attacking flag are both off again.
		Do("1.6");
		Assert.False(sword.enabled || Playercntl.playerattacking);
		// Tile 1 lays its own enemy, which is then met 2.5 to the right and 2 ahead, in reach of a
		// right swipe.
		GameObject enemy = Enemy(1);
		Meet(enemy, 2.5f, 2);
		int score = Playercntl.score;
		Do("swipe-right", "0.02");
		Assert.True(vincent.IsPlaying("right _kick") || vincent.IsPlaying("right _punch"));
		Assert.False(enemy.GetComponent<BoxCollider>().enabled);
		// A sword kill scores 1000. The extra 10 allows for riding points over the 0.02 s.
		Assert.InRange(Playercntl.score - score, 1000, 1010);
	}

	[Fact]
	public void Road_MovesTilesAhead_LaysObstaclesBuildingsEnemiesCoinsBridgesItems()
	{
		Start();
		PlayerPrefs.SetInt("lifesaverspawner", 200);
		Ride();
		// The tiles are 50 long, so jumping the rider to z 540 moves the tiles behind it ahead: in
		// array order they end at 600, 650, 500 and 550.
		Player.transform.position = new Vector3(20, 0, 540);
		Do("0.3");
		Levelman road = Road;
		Assert.Equal(new[] { 600f, 650, 500, 550 }, System.Array.ConvertAll(road.tile, t => t.transform.position.z));
		Assert.Equal(6, Levelman.enemybikerate);
		for (int t = 1; t < 4; t++)
		{
			Tileman tile = road.tile[t].GetComponent<Tileman>();
			Assert.Single(tile.obstacles, o => o.activeSelf);
			Assert.Single(tile.building_left, b => b.activeSelf);
			Assert.Single(tile.building_right, b => b.activeSelf);
			// A tile's coins show only when its enemy does not. They then lie in one lane, 2 apart
			// from 8 into the tile: for a tile at 600 they run from z 608 to 622.
			bool enemy = tile.enemys[0].activeSelf;
			for (int i = 0; i < 8; i++)
			{
				Vector3 coin = tile.collectables[i].transform.position;
				Assert.Equal(!enemy, tile.collectables[i].activeSelf);
				if (!enemy) Assert.Equal((tile.transform.position.z + 8 + 2 * i, tile.collectables[0].transform.position.x), (coin.z, coin.x));
			}
		}
		Transform bridge = road.tile[0].transform;
		// Tile 0 carries three bridge copies as its children.
		Assert.Equal(3, System.Linq.Enumerable.Count(System.Linq.Enumerable.Range(0, bridge.childCount), i => bridge.GetChild(i).name == "bridge(Clone)"));
		Assert.Equal(680, System.Array.Find(road.item, i => i.activeSelf).transform.position.z);
		Assert.Equal(185, road.lifesaver.transform.position.z);
		Assert.Contains(road.lifesaver.transform.position.x, road.place);
	}

	[Fact]
	public void Enemies_ChargeShadowStrikeAndSwing_GofrontKeepsAhead()
	{
		Start();
		Ride();
		GameObject foot = Find("enemyman");
		// Meeting the foot soldier 3.5 to the side starts its attack1 clip and shows its body.
		Meet(foot, 3.5f);
		Assert.True(foot.GetComponent<Animation>().IsPlaying("attack1") && Shown(foot.GetComponent<Enemyman>().bodymesh));
		GameObject rider = Enemy(1);
		// The riding enemy, met 4 across and 15 ahead, closes to 1.5 to 2.5 units across within
		// 0.6 s. Its strike then plays enemyattack once and kills the rider.
		Meet(rider, 4, 15);
		Do("0.6");
		Assert.InRange(Mathf.Abs(rider.transform.position.x - Player.transform.position.x), 1.5f, 2.5f);
		Do("0.6");
		Assert.Single(Player.GetComponent<AudioSource>().oneShots, c => c.name == "enemyattack");
		Assert.True(Playercntl.death);
		GameObject hammer = Road.tile[3].GetComponent<Tileman>().obstacles[1];
		Meet(hammer, 3);
		Assert.True(Find("hammer").GetComponent<Animation>().IsPlaying("snowmanattack1"));
		// gofront stays between 10 and 24.5, which is 7 times 3.5, ahead.
		Assert.InRange(Find("gofront").transform.position.z, 10, 7 * 3.5f);
	}

	[Fact]
	public void Contacts_CollectScoreHurtOrKill()
	{
		Start();
		Ride();
		Playercntl p = Player;
		// A coin raises both the run's count and the saved total by one.
		Meet(Road.tile[1].GetComponent<Tileman>().collectables[0]);
		Assert.Equal((1, 1), (Playercntl.coin, Pref("totalcoin")));
		int score = Playercntl.score;
		// The gift is worth 2000.
		Meet(Find("gift"));
		Assert.InRange(Playercntl.score - score, 2000, 2010);
		// Item 0 raises the health bar to 1.1, compared to three decimals.
		Meet(Road.item[0]);
		Assert.Equal(1.1f, p.pbars.value, 3);
		// The life saver takes the saved count from the default of 5 to 6.
		Meet(Road.lifesaver);
		Assert.Equal(6, Pref("totallifesaver"));
		// Item 2 lifts the rider and parents the roll camera to it.
		Meet(Road.item[2]);
		Assert.True(p.GetComponent<Animation>().IsPlaying("player go up") && p.rollcamobj.transform.parent == p.transform);
		score = Playercntl.score;
		GameObject foot = Find("enemyman");
		// With the blade's collider off, meeting the foot soldier 1.2 ahead scores the 100 for its
		// kill and does no harm.
		foot.GetComponent<Enemyman>().weapon.GetComponent<BoxCollider>().enabled = false;
		Meet(foot, 0, 1.2f);
		Assert.InRange(Playercntl.score - score, 100, 110);
		score = Playercntl.score;
		Meet(Enemy(2));
		Assert.InRange(Playercntl.score - score, 1000, 1010);
		// While the shield shows, an enemy met 1.8 across still scores 100, and the archer's
		// weapon leaves health at 1.1.
		Meet(Road.item[1]);
		Assert.True(Shown(p.shield));
		score = Playercntl.score;
		Meet(Enemy(1), 1.8f);
		Assert.InRange(Playercntl.score - score, 100, 110);
		Do("swipe-left");
		Meet(Enemy(1).GetComponent<Enemyarch>().weapon);
		Assert.Equal(1.1f, p.pbars.value, 3);
		// An obstacle kills even through the shield.
		Meet(Road.tile[2].GetComponent<Tileman>().obstacles[0]);
		Assert.True(Playercntl.death);
		// Ten seconds on, the shield is off, and no enemyattack sound was played at any point in
		// this test.
		Do("10");
		Assert.False(p.shield.activeSelf);
		Assert.DoesNotContain(p.GetComponent<AudioSource>().oneShots, c => c.name == "enemyattack");
	}

	[Fact]
	public void Powers_SpendAChargeAndKillFor1000()
	{
		Start();
		Ride();
		// One charge of the default 20 is spent, and the label shows the 19 left.
		Do("Playermain.Powera1");
		Assert.Equal(19, Pref("power1"));
		Assert.True(Shown(Player.power1) && Player.power1.GetComponent<ParticleEmitter>().emit);
		Assert.Equal("x 19", Label("power1count"));
		int score = Playercntl.score;
		// The power kills an enemy 10 ahead for 1000, and one second later it is off.
		Meet(Enemy(1), 0, 10);
		Assert.InRange(Playercntl.score - score, 1000, 1010);
		Do("1");
		Assert.False(Player.power1.activeSelf);
		Do("Playermain.Powera2");
		Assert.Equal(9, Pref("power2"));
		Assert.Equal("x 9", Label("power2count"));
	}

	[Fact]
	public void Hit_TakesHealthByArmour_DeathThenGameOverAndSavemeCountdown()
	{
		Start();
		// With armour at 50, each blade hit takes 1.06: the 1.1 from item 0 falls to 0.04, and a
		// second hit brings it to 0 and kills.
		PlayerPrefs.SetInt("armourkey", 50);
		Ride();
		Playercntl p = Player;
		Meet(Road.item[0]);
		GameObject blade = Find("enemyman").GetComponent<Enemyman>().weapon;
		Meet(blade, 0, 1);
		Assert.Equal(1.1f - 1.06f, p.pbars.value, 3);
		Assert.False(Playercntl.death);
		Meet(blade, 0, 1);
		Assert.True(Playercntl.death);
		Assert.Equal(0, p.pbars.value);
		Assert.True(Shown(p.bikeragdoll) && !p.dirtbike.activeSelf && !p.enginesoundsource.isPlaying);
		// The game-over panel appears between 2.9 and 3.1 s after death, and one interstitial is
		// logged.
		Do("2.9");
		Assert.False(Shown(p.goverui));
		Do("0.2");
		Assert.True(Shown(p.goverui) && !Shown(p.gameui));
		Assert.Equal(1, Count("Interstitial"));
		// The save-me panel is shown 6.7 s after death and gone 0.3 s later.
		Do("3.6");
		GameObject saveme = Find("savemeui");
		Assert.True(Shown(saveme));
		Do("0.3");
		Assert.Null(Find("savemeui"));
		// Because a destroyed object never counts as shown, showing it again proves the panel was
		// only deactivated.
		saveme.SetActive(true);
		Do("0.1");
		Assert.True(Shown(saveme));
	}

	[Fact]
	public void Revive_ByLifeSaverOrVideo_KeepsTheScore()
	{
		Start();
		Ride();
		// Crash waits 3.1 s, long enough for the game-over panel.
		Crash();
		int score = Playercntl.score;
		// Reviving spends one life saver, 5 to 4, and keeps the score within 20.
		Do("Playermain.SavemePlay", "0.1");
		Assert.Equal(4, Pref("totallifesaver"));
		Assert.False(Playercntl.death);
		Assert.True(Shown(Find("gameui")) && Find("homeui") == null);
		Assert.InRange(Playercntl.score - score, 0, 20);
		Crash();
		// A revive by video spends no life saver.
		Do("Unity_adsman.displayad", "0.1");
		Assert.Equal(1, Count("Unity Ads shows rewardedVideo"));
		Assert.False(Playercntl.death);
		Assert.Equal(4, Pref("totallifesaver"));
	}

	[Fact]
	public void PlayAgain_Restart_BridgeMiss()
	{
		Start();
		Ride();
		Do("1");
		Crash();
		// Playing again restarts the score. Two seconds later the ride has begun and 1 to 30
		// points are on it.
		Do("Playermain.PlayAgain", "0.1");
		Assert.Null(Find("homeui"));
		Assert.True(Playercntl.death);
		Do("2");
		Assert.False(Playercntl.death);
		Assert.InRange(Playercntl.score, 1, 30);
		// Missing a bridge kills the rider and drops it: gravity comes on and the body falls at
		// velocity 10.
		Do("Playermain.BridgeMiss");
		Rigidbody body = Player.GetComponent<Rigidbody>();
		Assert.True(Playercntl.death && body.useGravity && body.velocity.y == -10);
		// The Enemylookat child is gone from the miss onward and is back when home shows, between
		// 2.9 and 3.1 s later.
		Assert.Null(Player.transform.FindChild("Enemylookat"));
		Do("2.9");
		Assert.Null(Find("homeui"));
		Do("0.2");
		Assert.NotNull(Player.transform.FindChild("Enemylookat"));
		Assert.True(Shown(Find("homeui")));
		// Restarting mid-ride returns to home with the rider near z 0.
		Do("Playermain.Rollcamcon", "2", "Playermain.Restartg", "0.1");
		Assert.True(Shown(Find("homeui")));
		Assert.InRange(Player.transform.position.z, 0, 3);
	}

	[Fact]
	public void Store_BuysPowerUpgradeAndSword_CoinVideoPays()
	{
		Start();
		// The prices follow from the totals: power1 costs 500 (3000 to 2500), the shield-time
		// upgrade costs 100 (to 2400) and the second sword costs 1000 (to 1400).
		PlayerPrefs.SetInt("totalcoin", 3000);
		Do("0.1", "Gui.Storeb", "0.1");
		Assert.True(Shown(Find("storeui")) && Find("homeui") == null);
		Assert.Equal(("x 20", "100"), (Label("power1stock"), Label("shieldtimeprice")));
		Do("buypower1.OnBuybut");
		Assert.Equal((21, 2500, "x 21"), (Pref("power1"), Pref("totalcoin"), Label("power1stock")));
		// The upgrade raises shieldtime from 10 to 20, fills the bar to 0.2 and sets the next
		// price to 400.
		Do("upgradeshieldtime.OnBuybut");
		Assert.Equal((20, 2400, "400"), (Pref("shieldtime"), Pref("totalcoin"), Label("shieldtimeprice")));
		Assert.Equal(0.2f, Find("shieldtimebar").GetComponent<UISprite>().fillAmount);
		// Buying a sword also selects it. The other sword's button turns to use, and only the
		// selected sword's object is active.
		Do("buysword2.OnBuybut", "0.1");
		Assert.Equal((1, "sword2", 1400), (Pref("sword2"), PlayerPrefs.GetString("sworduse"), Pref("totalcoin")));
		Assert.True(Shown(Find("sword2selected")) && Shown(Find("sword1usebut")) && Find("sword2buybut") == null);
		Assert.True(Find("sword2").activeSelf && Find("sword1") == null);
		Do("buysword1.OnUsebut", "0.1");
		Assert.True(Find("sword1").activeSelf && Find("sword2") == null && Shown(Find("sword1selected")));
		// Right after the video call the total is still 2400.
		Do("Gui.Getmoreb", "Unity_adsman.displayvid");
		Assert.Equal(2400, Pref("totalcoin"));
	}

	[Fact]
	public void Labels_ShowCoinsLifeSaversAndScores()
	{
		Start();
		PlayerPrefs.SetInt("hiscore", 5000);
		Ride();
		Do("1");
		Crash();
		// The game-over labels show the run's score and the saved best of 5000.
		Assert.Equal("" + Playercntl.score, Find("finalscore").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("5000", Find("bestscore").GetComponent<UnityEngine.UI.Text>().text);
		PlayerPrefs.SetInt("totalcoin", 42);
		Do("Gui.Storebgover", "0.1");
		Assert.Equal(("42", "5"), (Label("coins"), Label("lifesavers")));
		// Changed prefs reach the store labels within 0.1 s.
		PlayerPrefs.SetInt("totalcoin", 43);
		PlayerPrefs.SetInt("totallifesaver", 6);
		Do("0.1");
		Assert.Equal(("43", "6"), (Label("coins"), Label("lifesavers")));
	}

	[Fact]
	public void Menus_OpenAndClosePanels_PauseResume_RateAndPrivacy()
	{
		Start();
		Do("0.1", "Gui.Storeb", "Gui.Getmoreb");
		Assert.True(Shown(Find("purchaseui")) && Find("storeui") == null);
		Do("Gui.Storeb", "Gui.Homeb", "Gui.Topb");
		Assert.True(Shown(Find("topui")) && Find("homeui") == null && Find("purchaseui") == null);
		Do("Gui.Homeb", "Gui.Optionb", "Gui.Helpb");
		Assert.True(Shown(Find("helpui")) && Find("optionui") == null);
		Do("Gui.Optionb", "Gui.Homeb", "Gui.Showquitui");
		Assert.True(Shown(Find("quitui")) && Find("homeui") == null);
		Do("Gui.QuitNobut");
		Assert.True(Shown(Find("homeui")) && Find("quitui") == null);
		Do("Gui.Ratemy", "Gui.Privacypolicy");
		Assert.Equal(1, Count("OpenURL market://details?id=com.TALRAVEL.roadclash"));
		Assert.Equal(1, Count("OpenURL https://privacy.example/privacypolicy"));
		Ride();
		// Pausing sets timeScale to 0 and disables the player's audio. Resuming restores both.
		Do("Gui.Pauseg");
		Assert.True(Shown(Find("pauseui")) && Find("gameui") == null && Time.timeScale == 0);
		Assert.False(Player.GetComponent<AudioSource>().enabled || Player.enginesoundsource.isPlaying);
		Do("Gui.Resumeg");
		Assert.True(Shown(Find("gameui")) && Time.timeScale == 1 && Player.enginesoundsource.isPlaying);
		Crash();
		Do("Gui.Topbgover", "Gui.Homeb", "0.1");
		Assert.True(Shown(Find("homeui")) && Find("topui") == null);
		// Quitting from the dialog sets the host's quit flag.
		Do("Gui.QuitYesbut");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PauseMenu_PausesResumes_ResumeNowHidesTimer_LeavingAppPauses()
	{
		Start();
		Ride();
		// While paused the rider's z does not move for a whole second.
		Do("Pauseresume.Pauseg");
		float z = Player.transform.position.z;
		Do("1");
		Assert.Equal(z, Player.transform.position.z);
		Assert.True(Shown(Find("pauseui")) && Find("gameui") == null && !Player.enginesoundsource.isPlaying);
		Do("Pauseresume.Resumeg", "0.1");
		Assert.True(Shown(Find("gameui")) && Find("pauseui") == null && Player.enginesoundsource.isPlaying);
		// Leaving the app pauses the game as the pause button does.
		Engine.Broadcast("OnApplicationPause", true);
		Assert.True(Shown(Find("pauseui")) && Time.timeScale == 0);
		// Resume-now skips the countdown: the timer is gone and the rider moves on more than 2
		// units.
		Do("Pauseresume.Resumenow", "0.1");
		Assert.Null(Find("resumetimer"));
		Assert.True(Player.transform.position.z > z + 2);
		// The count covers LogError, which writes "Error: ", and so also a SendMessage that has no
		// receiver.
		Assert.Equal(0, Count("Error"));
	}

	[Fact]
	public void HomeBackKeyQuits_RateButtonOpensStorePage()
	{
		Start();
		// The rate button opens the store page once, and the back key on home quits after logging
		// quit done.
		Do("0.1", "ratebut.Ratemy");
		Assert.Equal(1, Count("OpenURL market://details?id=com.TALRAVEL.roadclash"));
		Do("back");
		Assert.True(Engine.quit);
		Assert.Equal(1, Count("quit done"));
	}

	[Fact]
	public void Ads_ShowOnPauseAndGameOver_NoneWhenRemoved()
	{
		Start();
		Ride();
		// The back key mid-ride pauses and shows one interstitial, and the next game over shows a
		// second.
		Do("back");
		Assert.Equal(1, Count("Interstitial ADMOB_INTERSTITIAL_UNIT_ID shown"));
		Do("Gui.Resumeg");
		Crash();
		Assert.Equal(2, Count("Interstitial"));
		// With remove_ads set to 1, the pause and game over that follow add no interstitial.
		PlayerPrefs.SetInt("remove_ads", 1);
		Do("Playermain.PlayAgain", "2.1", "back", "Gui.Resumeg");
		Crash();
		Assert.Equal(2, Count("Interstitial"));
		// SendMessage logs this text when no MonoBehaviour has the method, so a zero means every
		// message reached a receiver.
		Assert.Equal(0, Count("has no receiver"));
	}

	[Fact]
	public void Selfdestroy_RemovesItsObjectAfter3s_RotatedirSpins()
	{
		// The selfdestroy object lasts between 2.9 and 3.1 s, and a coin's y angle keeps changing
		// meanwhile.
		Start();
		Transform coin = Road.tile[1].GetComponent<Tileman>().collectables[0].transform;
		Do("2.9");
		Assert.NotNull(Find("selfdestroy"));
		float angle = coin.eulerAngles.y;
		Do("0.2");
		Assert.Null(Find("selfdestroy"));
		Assert.NotEqual(angle, coin.eulerAngles.y);
	}
}
