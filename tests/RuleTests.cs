// The rules, branches and error paths that the jobs rest on.
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Game;

public class RuleTests
{
	[Fact]
	public void Purchases_WithCoinsBelowPrice_ShowShortageInsteadOfList()
	{
		Start();
		PlayerPrefs.SetInt("totalcoin", 1000);
		Do("0.1", "Gui.Storeb");
		// Each purchase gets fewer coins than its price, 99 for the upgrade and 999 for the other
		// two. After each shortage, closing the shortage panel must bring the store list back.
		foreach (string buy in new[] { "buypower2.OnBuybut", "buysword2.OnBuybut", "upgradehealvalue.OnBuybut" })
		{
			PlayerPrefs.SetInt("totalcoin", buy.StartsWith("upgrade") ? 99 : 999);
			Do(buy);
			Assert.True(Shown(Find("coinshort")) && Find("scrolllist") == null);
			Do("Gui.Exitcoinshort");
			Assert.True(Shown(Find("scrolllist")) && Find("coinshort") == null);
		}
		// No purchase went through, so all three levels keep their starting values of 10, 0 and
		// 10.
		Assert.Equal((10, 0, 10), (Pref("power2"), Pref("sword2"), Pref("healvalue")));
	}

	[Fact]
	public void Upgrade_StepsThroughItsPrices_StopsFullAt50()
	{
		Start();
		PlayerPrefs.SetInt("totalcoin", 3000);
		Do("0.1", "Gui.Storeb");
		// Coins fall by the price paid at each step: 3000-100=2900, then -400=2500, -800=1700 and
		// -1200=500. The label shows the next price, which stays 1200 once the level reaches 50.
		foreach (var (level, price, coins) in new[] { (20, "400", 2900), (30, "800", 2500), (40, "1200", 1700), (50, "1200", 500) })
		{
			Do("upgradearmourkey.OnBuybut");
			Assert.Equal((level, price, coins), (Pref("armourkey"), Label("armourkeyprice"), Pref("totalcoin")));
			// The bar fills as level over 100, so level 20 gives 0.2.
			Assert.Equal(level / 100f, Find("armourkeybar").GetComponent<UISprite>().fillAmount);
		}
		Assert.True(Shown(Find("armourkeyfull")) && Find("armourkeybuybut") == null);
		// Another buy at level 50 must cost nothing, and leaving and reopening the store must keep
		// the full state.
		Do("upgradearmourkey.OnBuybut", "Gui.Homeb", "Gui.Storeb");
		Assert.Equal((50, 500), (Pref("armourkey"), Pref("totalcoin")));
		Assert.True(Shown(Find("armourkeyfull")) && Find("armourkeybuybut") == null);
	}

	[Fact]
	public void Revive_WithNoLifeSaver_ShowsShortage_WithNoVideo_ShowsReady()
	{
		Start();
		PlayerPrefs.SetInt("totallifesaver", 0);
		// With ads unsupported and no life savers, the revive path must end at the shortage panel
		// with the player still dead.
		Advertisement.isSupported = false;
		Ride();
		Crash();
		Do("Playermain.SavemePlay", "Unity_adsman.displayad", "0.1");
		Assert.True(Shown(Find("coinshort")) && Shown(Find("nextbut")) && Shown(Find("videoready")));
		Assert.True(Find("savemebut") == null && Find("savemetimer") == null && Playercntl.death);
		Assert.Equal(0, Pref("totallifesaver"));
	}

	[Fact]
	public void Powers_WithNoChargeLeft_DoNothing()
	{
		Start();
		PlayerPrefs.SetInt("power1", 0);
		Ride();
		Do("Playermain.Powera1", "0.1");
		Assert.False(Player.power1.activeSelf);
		Assert.Equal(0, Pref("power1"));
	}

	[Fact]
	public void BackKey_WalksBackThroughPanels_PausesARide()
	{
		Start();
		Do("0.1", "Gui.Topb", "back");
		Assert.True(Shown(Find("homeui")) && Find("topui") == null);
		Do("Gui.Optionb", "Gui.Helpb", "back");
		Assert.True(Shown(Find("optionui")) && Find("helpui") == null);
		Do("back");
		Assert.True(Shown(Find("homeui")) && Find("optionui") == null);
		// Back from the quit panel returns home instead of quitting, which the Engine.quit check
		// at the end also covers.
		Do("Gui.Showquitui", "back");
		Assert.True(Shown(Find("homeui")) && Find("quitui") == null);
		Ride();
		Do("back");
		Assert.True(Shown(Find("pauseui")) && Time.timeScale == 0);
		Assert.False(Engine.quit);
	}

	[Fact]
	public void EnemyRate_FallsWithDistance_NotBelow3()
	{
		Start();
		Ride();
		// The rate starts one above 3, and moving the player far ahead must lower it no further
		// than 3.
		Levelman.enemybikerate = 4;
		Player.transform.position = new Vector3(20, 0, 5000);
		Do("1");
		Assert.Equal(3, Levelman.enemybikerate);
	}
}
