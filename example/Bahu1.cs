// Scene "bahu1", built in code as the engine would load it from the saved scene: every script of the
// game on its object, its fields wired, names and tags as the scripts look them up. The objects are
// empty (no art): only the colliders, audio sources, clips, labels and animation clips that the
// scripts use. Panels that start hidden are inactive.
using UnityEngine;
using UnityEngine.UI;

public static class Bahu1
{
	/// <summary>
	/// Every animation clip added in this scene is given this length.
	/// </summary>
	public const float ClipLength = 0.5f;

	public static void Register() { Engine.RegisterScene("bahu1", Build); }

	/// <summary>
	/// Makes an object with an optional parent, offset, tag and active state. x, y and z are the
	/// offset from the parent, or the world position when there is no parent.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		// The parent goes first. Setting it keeps the world position, so the offset written next
		// is then taken relative to the parent.
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		if (tag != null) g.tag = tag;
		// Hiding comes last, after the tag and position. AddComponent wakes a script only on an
		// object active in the hierarchy, so scripts added to a hidden object wait until it is
		// shown.
		g.SetActive(active);
		return g;
	}

	static BoxCollider Box(GameObject g, float sx, float sy, float sz)
	{
		BoxCollider b = g.AddComponent<BoxCollider>();
		b.size = new Vector3(sx, sy, sz);
		return b;
	}

	static GameObject Clips(GameObject g, params string[] names)
	{
		Animation a = g.AddComponent<Animation>();
		foreach (string n in names) a.AddClip(n, ClipLength);
		return g;
	}

	static GameObject Sound(GameObject g, string clip = null)
	{
		AudioSource s = g.AddComponent<AudioSource>();
		if (clip != null) s.clip = new AudioClip(clip);
		return g;
	}

	/// <summary>
	/// The label object is always made active. Callers that need it hidden call SetActive(false)
	/// after the text is set.
	/// </summary>
	static GameObject Label(string name, GameObject parent, string text = "")
	{
		GameObject g = Obj(name, parent);
		g.AddComponent<UILabel>().text = text;
		return g;
	}

	static Text Words(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<Text>();
	}

	static void Build()
	{
		// The rider.
		GameObject pm = Clips(Sound(Obj("Playermain")), "player go up");
		pm.AddComponent<Rigidbody>();
		// One unit above the rider; mcam's follow script looks at it.
		GameObject lookat = Obj("Enemylookat", pm, 0, 1, 0, "enemylookat");
		Box(Obj("body", pm, 0, 1, 0), 1, 2, 2).gameObject.AddComponent<Playerman>();
		GameObject holder = Obj("weaponpos", pm, 0, 1, 0);
		GameObject weapon = Obj("weapon", pm, 0, 1, 0);
		// The sword's collider starts off. The swipe test expects it on while attacking and off
		// again within 1.6 s.
		Box(weapon, 6, 2, 3).enabled = false;
		Weaponman wm = weapon.AddComponent<Weaponman>();
		// The weapon and the shield share this holder.
		wm.weponpos = holder.transform;
		wm.swords = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Names sword1 to sword3 match the Swordbuy keys, and the store test finds the sword
			// in use by that name.
			wm.swords[i] = Obj("sword" + (i + 1), weapon);
			Obj("Swordtrail", wm.swords[i], active: false);
		}
		GameObject shield = Obj("shield", pm, 0, 1, 0, active: false);
		Box(shield, 4, 2, 4);
		shield.AddComponent<Shieldman>().shieldpos = holder.transform;
		GameObject dirtbike = Clips(Obj("dirtbike", pm), "bike _wheele");
		// The front wheel sits 0.8 ahead and the back wheel 0.8 behind. Both spin about x, which
		// the ride test checks through the front wheel's x angle.
		foreach (string wheel in new[] { "wheelfront", "wheelback" })
			Obj(wheel, dirtbike, 0, 0.3f, wheel == "wheelfront" ? 0.8f : -0.8f).AddComponent<Rotatetire>().rotdirection = Vector3.right;
		// The tests check these clip names, spaces included, so they must stay exactly as written.
		GameObject vincent = Clips(Obj("vincent", pm), "right _kick", "left _kick", "head_down", "right _punch", "left _punch", "bike _idle1", "left _hit", "right _hit");

		// The cameras.
		GameObject rollcamobj = Obj("rollcamobj", null, 0, 2, 0);
		GameObject rollcam = Obj("rollcam", rollcamobj);
		// Starts hidden, 6 behind and 5 above. With TargetDistance 6, the ride test expects it 5
		// to 7 behind the rider.
		GameObject mcam = Obj("mcam", null, 0, 5, -6, active: false);
		csSmoothFollow follow = mcam.AddComponent<csSmoothFollow>();
		follow.target = pm.transform;
		follow.lookingat = lookat.transform;
		follow.TargetDistance = 6;

		// The user interface.
		GameObject ui = Obj("UI Root");
		GameObject homeui = Sound(Obj("homeui", ui), "ambient");
		homeui.AddComponent<Quitbut>();
		Obj("ratebut", homeui).AddComponent<Ratebutton>();
		GameObject gameui = Obj("gameui", ui, active: false);
		Text score = Words("score", gameui);
		Slider health = Obj("health", gameui).AddComponent<Slider>();
		GameObject goverui = Obj("goverui", ui, active: false);
		GameObject savemeui = Obj("savemeui", goverui);
		GameObject savemebut = Obj("savemebut", savemeui);
		GameObject savemetimer = Obj("savemetimer", savemeui);
		savemetimer.AddComponent<UISprite>();
		SavemeTimer countdown = savemetimer.AddComponent<SavemeTimer>();
		countdown.savemeui = savemeui;
		countdown.goverui = goverui;
		Obj("videobut", savemeui);
		GameObject nextbut = Obj("nextbut", goverui, active: false);
		Showscore showscore = Obj("gameoverscore", goverui).AddComponent<Showscore>();
		showscore.scoretext = Words("finalscore", showscore.gameObject);
		showscore.hiscoretext = Words("bestscore", showscore.gameObject);
		GameObject pauseui = Obj("pauseui", ui, active: false);
		GameObject resumetimer = Obj("resumetimer", pauseui);
		GameObject storeui = Obj("storeui", ui, active: false);
		GameObject scrolllist = Obj("scrolllist", storeui);
		Label("coins", storeui).AddComponent<Showcoin>();
		Label("lifesavers", storeui).AddComponent<Showtotallifesaver>();
		GameObject coinshort = Obj("coinshort", ui, active: false);
		GameObject purchaseui = Obj("purchaseui", ui, active: false);
		GameObject topui = Obj("topui", ui, active: false);
		GameObject optionui = Obj("optionui", ui, active: false);
		GameObject helpui = Obj("helpui", ui, active: false);
		GameObject quitui = Obj("quitui", ui, active: false);
		GameObject videoready = Label("videoready", ui);
		videoready.SetActive(false);

		// The powers and their charges left.
		GameObject[] powers = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			string key = "power" + (i + 1);
			// Powers ride with the rider and stay hidden until fired.
			powers[i] = Obj(key, pm, 0, 1, 0, active: false);
			// The box is 20 deep and centred 10 ahead, so it reaches from the rider to 20 in
			// front.
			Box(powers[i], 8, 2, 20).center = new Vector3(0, 0, 10);
			powers[i].AddComponent<ParticleEmitter>();
			Powerattack power = powers[i].AddComponent<Powerattack>();
			power.keyname = key;
			// Shows the charges left, for example "x 19" after one use of 20.
			power.attacknolebel = Label(key + "count", gameui);
			PowerAttackbuy buy = Sound(Obj("buy" + key, scrolllist)).AddComponent<PowerAttackbuy>();
			buy.keyname = key;
			// power1 costs 500 and power2 costs 1000. The store test buys power1 from 3000 coins
			// and expects 2500 left.
			buy.powerprice = 500 * (i + 1);
			buy.attacknolebel = Label(key + "stock", buy.gameObject);
			buy.coinshort = coinshort;
			buy.scrolllist = scrolllist;
			buy.buysound = new AudioClip("buy");
		}

		// The store's upgrades and swords.
		foreach (string key in new[] { "shieldtime", "healvalue", "armourkey" })
		{
			ShieldUpgrade up = Sound(Obj("upgrade" + key, scrolllist)).AddComponent<ShieldUpgrade>();
			up.keyname = key;
			up.pbar = Obj(key + "bar", up.gameObject);
			up.pbar.AddComponent<UISprite>().fillAmount = 0;
			// Every upgrade's price label starts at "100", and its bar starts empty.
			up.coinlebel = Label(key + "price", up.gameObject, "100");
			up.buybut = Obj(key + "buybut", up.gameObject);
			up.fullgui = Label(key + "full", up.gameObject, "full");
			up.fullgui.SetActive(false);
			up.coinshort = coinshort;
			up.scrolllist = scrolllist;
			up.buysound = new AudioClip("buy");
		}
		for (int i = 0; i < 3; i++)
		{
			string key = "sword" + (i + 1);
			Swordbuy sb = Sound(Obj("buy" + key, scrolllist)).AddComponent<Swordbuy>();
			sb.keyname = key;
			// sword1 is free, sword2 costs 1000 and sword3 costs 2000. Buying sword2 with 2400
			// coins leaves 1400.
			sb.swordprice = 1000 * i;
			sb.pricelebel = Label(key + "price", sb.gameObject);
			sb.buybutton = Obj(key + "buybut", sb.gameObject);
			sb.usebutton = Obj(key + "usebut", sb.gameObject, active: false);
			sb.selectedui = Label(key + "selected", sb.gameObject, "in use");
			sb.selectedui.SetActive(false);
			sb.weapon = weapon;
			sb.coinshort = coinshort;
			sb.scrolllist = scrolllist;
			sb.buysound = new AudioClip("buy");
		}

		// The road: a bridge tile and three tiles, 50 apart, and what Levelman lays on them.
		Levelman lm = Obj("Levelman").AddComponent<Levelman>();
		lm.playermain = pm.transform;
		// The three lanes, 3 apart. The lifesaver is checked to land on one of these x values.
		lm.place = new float[] { -3, 0, 3 };
		lm.tile = new GameObject[4];
		// Tile 0 is the bridge tile at z 0. Tiles 1 to 3 follow at 50, 100 and 150.
		lm.tile[0] = Obj("tile0", null, 0, 0, 0, "bridge");
		lm.bridge = Obj("bridge", lm.tile[0]).transform;
		for (int t = 1; t < 4; t++) lm.tile[t] = Tile(t);
		lm.item = new GameObject[3];
		string[] items = { "armour", "shield", "flyup" };
		// The tests index items by this order: item[0] is armour, item[1] shield and item[2]
		// flyup.
		for (int i = 0; i < 3; i++) lm.item[i] = Item(items[i] + "item", items[i]);
		lm.lifesaver = Item("lifesaver", "lifesaver");
		// The gift stands in the right lane, 30 ahead, and is shown from the start.
		Box(Obj("gift", null, 3, 0, 30, "gift"), 1, 2, 1);

		// The managers.
		Gui_Man gui = Sound(Obj("Gui"), "music").AddComponent<Gui_Man>();
		gui.homeui = homeui;
		gui.goverui = goverui;
		gui.gameui = gameui;
		gui.pauseui = pauseui;
		gui.storeui = storeui;
		gui.scrolllist = scrolllist;
		gui.coinshort = coinshort;
		gui.savemeui = savemeui;
		gui.savemetimer = savemetimer;
		gui.nextbut = nextbut;
		gui.purchaseui = purchaseui;
		gui.topui = topui;
		gui.optionui = optionui;
		gui.helpui = helpui;
		gui.quitui = quitui;
		gui.mplayer = pm;
		Pauseresume pr = Obj("Pauseresume").AddComponent<Pauseresume>();
		pr.pmenu = pauseui;
		pr.gameui = gameui;
		pr.mplayer = pm;
		pr.resumetimer = resumetimer;
		Unity_adsman ads = Sound(Obj("Unity_adsman")).AddComponent<Unity_adsman>();
		ads.ready = videoready;
		ads.successsound = new AudioClip("success");
		Obj("Admobman").AddComponent<Admobman>();
		Obj("gofront").AddComponent<Gofront>();
		Obj("selfdestroy").AddComponent<Selfdestroy>();
		Obj("NewBehaviourScript").AddComponent<NewBehaviourScript>();

		// The rider's script, last, as it refers to most of the above.
		Playercntl pc = pm.AddComponent<Playercntl>();
		// With a boundary of 3.5, a full tilt stops the rider at x 3.5.
		pc.movespeed = 5;
		pc.moveboundary = 3.5f;
		pc.bahubaali = Clips(Obj("bahubaali", pm), "bahubaaliidle1", "bahubaalicrouch", "horse_jump");
		pc.horse = Clips(Obj("horse", pm), "horse_galloping", "horse_death", "horse_jump");
		pc.horseneck = Clips(Obj("horseneck", pc.horse), "neck rotate");
		pc.colneck = Clips(Obj("colneck", pm), "nechcolanim");
		pc.colbody = Clips(Obj("colbody", pm), "bodycolanim");
		pc.pbars = health;
		pc.scoreuitext = score;
		pc.scoreui = score.gameObject;
		pc.dustpart = Obj("dustpart", pm);
		pc.bikeragdoll = Obj("bikeragdoll", pm, active: false);
		pc.dirtbike = dirtbike;
		pc.vincent = vincent;
		pc.enginesoundsource = Sound(Obj("enginesound", pm), "engine").GetComponent<AudioSource>();
		// The engine sound repeats for the whole ride.
		pc.enginesoundsource.loop = true;
		pc.weapon = weapon;
		pc.power1 = powers[0];
		pc.power2 = powers[1];
		pc.shield = shield;
		pc.menuui = homeui;
		pc.gameui = gameui;
		pc.goverui = goverui;
		pc.rollcamobj = rollcamobj;
		pc.rollcam = rollcam;
		pc.mcam = mcam;
		pc.coinshortui = coinshort;
		pc.savemebut = savemebut;
		pc.savemetimer = savemetimer;
		pc.nextbut = nextbut;
		pc.bladesound = new AudioClip("blade");
		pc.hitsound = new AudioClip("hit");
		pc.diesound = new AudioClip("die");
		pc.enemydiesound = new AudioClip("enemydie");
		pc.coinsound = new AudioClip("coin");
		pc.power1sound = new AudioClip("power1");
		pc.power2sound = new AudioClip("power2");
		pc.itemsound = new AudioClip("item");
		pc.horsesound = new AudioClip("horse");
		pc.enemyattack = new AudioClip("enemyattack");
		pc.santaho = new AudioClip("santaho");
	}

	static GameObject Item(string name, string tag)
	{
		GameObject g = Obj(name, null, 0, 0, 0, tag, false);
		Box(g, 1, 2, 1);
		return g;
	}

	/// <summary>
	/// A road tile: two obstacles (hidden until Tileman lays one), an enemy, a row of eight coins and
	/// buildings on both sides. Tiles 1 and 2 carry a rider (Enemyarch) and start with their coins
	/// laid (tile 1's in the left lane); tile 3 carries the foot enemy, which starts on the road
	/// (its Start must run before Tileman sends it Enemyborn), and the hammer monster.
	/// </summary>
	static GameObject Tile(int t)
	{
		// Tile t starts at z 50 t, so the tiles lie 50 apart from the bridge tile.
		GameObject tile = Obj("tile" + t, null, 0, 0, 50 * t, "tile");
		Tileman tm = tile.AddComponent<Tileman>();
		tm.place = new float[] { -3, 0, 3 };
		tm.enemyplace = new float[] { -3, 0, 3 };
		tm.obstacles = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// Obstacles sit 4 back from the tile's start and start hidden. Each carries its own
			// tag, obstacle1 or obstacle2.
			tm.obstacles[i] = Obj("obstacle" + (i + 1), tile, 0, 0, -4, "obstacle" + (i + 1), false);
			Box(tm.obstacles[i], 2, 2, 1);
		}
		if (t == 3)
		{
			// Only tile 3's second obstacle holds the hammer monster, 1 ahead of the obstacle.
			Obstaclehammermon hammer = Sound(Obj("hammermon", tm.obstacles[1], 0, 0, 1)).AddComponent<Obstaclehammermon>();
			hammer.weapon = Clips(Obj("hammer", hammer.gameObject), "snowmanattack1");
			hammer.monstersound = new AudioClip("monster");
		}
		tm.enemys = new GameObject[] { t == 3 ? FootEnemy(tile) : Rider(tile) };
		tm.collectables = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			// Coins run from 8 to 22 along the tile, 2 apart; on tile 1 that is x -3, from z 58 to
			// 72. They start shown except on tile 3, which has the foot enemy.
			tm.collectables[i] = Obj("coin", tile, t == 1 ? -3 : 0, 0, i * 2 + 8, "collectable", t != 3);
			Box(tm.collectables[i], 1, 1, 1);
			tm.collectables[i].AddComponent<Rotatedir>().rotdirection = Vector3.up;
		}
		// Two buildings stand on each side, 8 from the centre line. Once the road is laid, one of
		// each pair is expected shown.
		tm.building_left = new[] { Obj("buildingleft1", tile, -8), Obj("buildingleft2", tile, -8) };
		tm.building_right = new[] { Obj("buildingright1", tile, 8), Obj("buildingright2", tile, 8) };
		return tile;
	}

	static GameObject FootEnemy(GameObject tile)
	{
		// Starts shown, 20 along the tile, while the rider enemy starts hidden.
		GameObject e = Clips(Obj("enemyman", tile, 0, 0, 20, "enemy"), "attack1", "die2", "run");
		Box(e, 1, 2, 1);
		e.AddComponent<ParticleSystem>();
		Enemyman em = e.AddComponent<Enemyman>();
		// The attack test expects this hidden mesh to be shown once the enemy attacks.
		em.bodymesh = Obj("bodymesh", e, active: false);
		em.lodplane = Obj("lodplane", e);
		// The blade starts hidden, 1 up and 1 ahead.
		em.weapon = Obj("enemyweapon", e, 0, 1, 1, "enemyweapon", false);
		Box(em.weapon, 1, 1, 1);
		return e;
	}

	static GameObject Rider(GameObject tile)
	{
		GameObject e = Obj("enemyarch", tile, 0, 0, 20, "enemyarch", false);
		Box(e, 1, 2, 1);
		e.AddComponent<ParticleSystem>();
		Enemyarch ea = e.AddComponent<Enemyarch>();
		ea.bodymesh = Obj("bodymesh", e);
		ea.lodplane = Obj("lodplane", e);
		ea.hand = Clips(Obj("hand", e), "smhand1");
		// The arrow starts hidden and has its own Rigidbody.
		ea.weapon = Obj("arrow", e, 0, 1, 0, "arrow", false);
		ea.weapon.AddComponent<Rigidbody>();
		Box(ea.weapon, 2, 2, 2);
		ea.vincent = Clips(Obj("vincent", e), "bike _idle1", "left _kick", "left _punch", "right _kick", "right _punch");
		ea.dirtbike = Obj("dirtbike", e);
		ea.bikeragdoll = Obj("bikeragdoll", e, active: false);
		ea.bikeragdoll.AddComponent<Rigidbody>();
		return e;
	}
}
