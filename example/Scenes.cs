// The host's part of the scenes: Unity would load these from scene files; here each scene's objects are
// built in code with the fields the scene holds. Textures, clips and styles are named blank placeholders.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();

	public static void Register ()
	{
		var names = new List<string> { "menu" };
		for (int i = 1; i <= 23; i++) names.Add ("level" + i);
		names.Add ("training");
		names.Add ("level25");
		for (int i = 2; i <= 7; i++) names.Add ("desert_mission" + i);
		names.Add ("sea_menus");
		Engine.scenes = names.ToArray ();
		Engine.builder = Build;
	}

	static void Build (int index)
	{
		prefabs.Clear ();
		if (index == 0) Menu ();
		else if (index == 32) SeaMenus ();
		else Level (index);
	}

	static GameObject Obj (string name, string tag, float x, float y, float z, GameObject parent = null)
	{
		var g = new GameObject (name) { tag = tag };
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = new Vector3 (x, y, z);
		return g;
	}
	static Texture2D Tex (string name) { return new Texture2D { name = name }; }
	static AudioClip Clip (string name) { return new AudioClip { name = name }; }
	static GUIStyle Style (string name, string background = null)
	{
		var s = new GUIStyle { name = name };
		if (background != null) { s.active.background = Tex (background + "_off"); s.focused.background = Tex (background + "_on"); s.normal = s.focused; }
		return s;
	}
	static GUISkin Skin ()
	{
		var skin = new GUISkin { customStyles = new GUIStyle[12] };
		for (int i = 0; i < 12; i++) skin.customStyles [i] = Style ("style" + i);
		return skin;
	}
	static Rigidbody Body (GameObject g, bool kinematic, bool gravity, float drag)
	{
		var b = g.AddComponent<Rigidbody> ();
		b.isKinematic = kinematic; b.useGravity = gravity; b.drag = drag;
		return b;
	}
	static Collider Sphere (GameObject g, float radius, bool trigger)
	{
		var c = g.AddComponent<Collider> ();
		c.radius = radius; c.isTrigger = trigger;
		return c;
	}
	static T Off<T> (T behaviour) where T : Behaviour { behaviour.enabled = false; return behaviour; }
	static GameObject Prefab (string name, string tag, float radius, bool kinematic)
	{
		var g = Obj (name, tag, 0, 0, 0);
		Body (g, kinematic, false, 0);
		Sphere (g, radius, true);
		Engine.Prefab (g);
		prefabs [name] = g;
		return g;
	}
	static AudioSource Audio (GameObject g, string clip = null)
	{
		var a = g.AddComponent<AudioSource> ();
		if (clip != null) { a.clip = Clip (clip); a.playOnAwake = true; }
		return a;
	}

	static void Menu ()
	{
		var cam = Obj ("Main Camera", "MainCamera", 0, 1, -10);
		cam.AddComponent<Camera> ();
		Audio (cam);
		var fx = cam.AddComponent<PlayFX> ();
		fx.click = Clip ("click"); fx.buy = Clip ("buy"); fx.crash = Clip ("crash");
		cam.AddComponent<AudioPause> ();
		var splash = cam.AddComponent<SplashScreen> ();
		splash.background = Tex ("splash");
		splash.r2 = new Rect (0, 0, 1280, 800);
		var g = Off (cam.AddComponent<gui> ());
		splash.com_gui = g;
		splash.com2 = splash;
		g.r2 = new Rect (0, 0, 1280, 800);
		g.background = Tex ("menu_background");
		g.skin1 = Skin ();
		g.shieldBack = Tex ("shield_back"); g.shieldBackR = new Rect (140, 230, 520, 400);
		g.shieldBack2 = Tex ("shield_back2"); g.shieldBack2R = new Rect (640, 230, 560, 400);
		g.NextBtn = Style ("next"); g.PrevBtn = Style ("prev");
		g.PrevBtnR = new Rect (150, 400, 70, 70); g.NextBtnR = new Rect (490, 400, 70, 70);
		g.PrevBtnR2 = new Rect (660, 400, 70, 70); g.NextBtnR2 = new Rect (1100, 400, 70, 70);
		g.shield_sea_level = Style ("sea_battle"); g.shield_land_level = Style ("desert_combat"); g.shield_coming_level = Style ("war_zone");
		g.shield_sea_mission = Style ("sea_card"); g.land_shield = Style ("desert_card"); g.new_mission_shield = Style ("war_card");
		g.button_back = Style ("back");
		g.shieldlongBack = Tex ("list_back");
		g.locked_texture = Tex ("locked"); g.locked_level = Tex ("plane_unlocked"); g.planeLockedR = new Rect (1060, 300, 40, 40);
		g.wing_texture = Tex ("wing");
		g.training_button = Style ("training"); g.trainR = new Rect (515, 690, 250, 100);
		g.more_fun = Style ("more_fun"); g.more_funR = new Rect (1010, 690, 250, 100);
		g.likeus = Style ("like_us"); g.likeusR = new Rect (20, 690, 250, 100);
		g.jet1_tex = Tex ("mig"); g.jet1_texR = new Rect (760, 300, 300, 200); g.jet1_labelR = new Rect (860, 250, 100, 40);
		g.jet2_tex = Tex ("su35"); g.jet2_texR = new Rect (760, 300, 300, 200); g.jet2_labelR = new Rect (860, 250, 100, 40);
		g.jet_lock = Tex ("jet_lock"); g.jet_lockR = new Rect (875, 355, 70, 90);
		g.MusicStyle = Style ("music", "music"); g.MusicR = new Rect (1100, 10, 70, 70);
		g.AudioStyle = Style ("sound", "sound"); g.AudioR = new Rect (1190, 10, 70, 70);
		g.desert_lock = Tex ("desert_lock"); g.land_lock = Tex ("war_zone_lock");
		g.sea_mission_lock = Tex ("card_lock"); g.desert_level_lock = Tex ("card_lock"); g.new_mission_lock = Tex ("card_lock");
		g.main_audio = Clip ("menu_music");
		var music = Obj ("Music", "Untagged", 0, 0, 0);
		Audio (music, "menu_music");
		music.AddComponent<AudioPause> ().isMusic = true;
	}

	static void SeaMenus ()
	{
		var cam = Obj ("Main Camera", "MainCamera", 0, 1, -10);
		cam.AddComponent<Camera> ();
		var s = cam.AddComponent<sea_menus> ();
		s.NextBtn = Style ("next"); s.PrevBtn = Style ("prev"); s.shield_sea_level = Style ("sea_card");
	}

	static void Level (int index)
	{
		bool training = index == 24;
		var explosion = Prefab ("Explosion", "Untagged", 1, true);
		explosion.AddComponent<detnator> ();
		var beam = Prefab ("Beam", "jet_bullet", 3, false);
		beam.AddComponent<Beam> ();
		if (training) {
			Audio (beam);
			beam.AddComponent<training_bullet> ().bullet_fire_sound = Clip ("training_shot");
		}
		var rocket = Prefab ("Rocket", "rocket", 3, true);
		Off (rocket.AddComponent<Rocket> ());
		Off (rocket.AddComponent<TrailRenderer> ());
		var enemy_bullet = Prefab ("EnemyBullet", "enemy_bullet", 3, false);
		enemy_bullet.AddComponent<enemy_firing> ();
		var enemy_rocket = Prefab ("EnemyRocket", "enemy_rocket", 4, true);
		enemy_rocket.AddComponent<enemy_rocket> ();
		var golden = Prefab ("GoldenBullet", "enemy_bullet", 4, true);
		golden.AddComponent<enemy_golden_bullet> ();
		var ally_bullet = Prefab ("AllyBullet", "ally_bullet", 3, false);
		ally_bullet.AddComponent<ally_bullet> ();
		var ally_rocket = Prefab ("AllyRocket", "ally_rocket", 3, true);
		ally_rocket.AddComponent<ally_rocket> ();
		var rubble = Prefab ("Rubble", "Untagged", 1, true);
		var smoke = rubble.AddComponent<ParticleEmitter> ();
		var dr = rubble.AddComponent<DestroyRubble> ();
		dr.time = 1; dr.particleEmitters = new [] { smoke };

		var skin = Skin ();
		var carrier = Obj ("Carrier", "ship", 0, 0, 0);
		carrier.AddComponent<PlayerShip> ().explosion = rubble;
		Sphere (carrier, 20, false);
		Sphere (Obj ("TakeOff", "Untagged", 0, 16, 12), 9, true).gameObject.AddComponent<Take_off_pos> ();

		// The player's jet on the deck.
		var jet = Obj ("Jet", "Player", 0, 20, 0);
		Body (jet, true, true, 0.25f);
		Sphere (jet, 3, false);
		var jet_audio = Audio (jet);
		var gunL = Obj ("GunL", "Untagged", -2, 20, 3, jet);
		var gunR = Obj ("GunR", "Untagged", 2, 20, 3, jet);
		var railL = Obj ("RailL", "Untagged", -4, 19, 0, jet);
		var railR = Obj ("RailR", "Untagged", 4, 19, 0, jet);
		Obj ("Fire", "fire_test", 0, 21, -2, jet);
		var sight = Obj ("Sight", "Untagged", 0, 20, 30, jet);
		sight.active = false;
		var booster1 = Obj ("Booster1", "Untagged", -1, 20, -3, jet);
		var booster2 = Obj ("Booster2", "Untagged", 1, 20, -3, jet);
		booster1.active = booster2.active = false;
		var pc = Off (jet.AddComponent<PlayerControls> ());
		pc.big_explosion = explosion; pc.turn_tashion = sight; pc.jet_sound = Clip ("jet_engine");
		var f = Off (jet.AddComponent<Fighting> ());
		f.bullet_pos = new [] { gunL.transform, gunR.transform };
		f.beam_prefab = beam; f.rocket_prefab = rocket;
		f.rocket_posL = railL.transform; f.rocket_posR = railR.transform;
		f.max_rocket_limit = training ? 0 : 8;
		f.skin1 = skin;
		f.rocket_sound = Clip ("rocket"); f.bullet_sound = Clip ("gun");
		f.rocket_shower = Tex ("rocket_icon"); f.rocket_showerR = new Rect (1130, 725, 50, 70);
		f.fire_rocket_button = Style ("fire_rocket"); f.fire_rocketR = new Rect (1100, 600, 100, 100);
		var bullet_button = Obj ("BulletButton", "Untagged", 0, 10, 0);
		f.bulletBtn = bullet_button.AddComponent<GUITexture> ();
		f.bulletBtn.pixelInset = new Rect (1050, 250, 120, 120);
		var btf = jet.AddComponent<before_take_off> ();
		var mig = Obj ("MiG", "Untagged", 0, 20, 0, jet);
		var su35 = Obj ("Su-35", "Untagged", 0, 20, 0, jet);
		mig.active = su35.active = false;
		btf.total_jets = new [] { mig, su35 };
		btf.b1 = Obj ("B1", "Untagged", 0, 20, 0, jet); btf.b2 = Obj ("B2", "Untagged", 0, 20, 0, jet);
		var ch = jet.AddComponent<Crosshair> ();
		ch.crosshair = Tex ("crosshair"); ch.redCrosshair = Tex ("crosshair_red");
		ch.position = new Rect (615, 375, 50, 50); ch.jet_trans = jet.transform;

		var waypoint = Obj ("Waypoint", "Untagged", 0, 100, 1000);
		waypoint.AddComponent<way_gizmo> ();

		// Enemies, woken 2 s after take-off.
		var enemies = new List<GameObject> ();
		GameObject Jet (string name, float x, float y, float z)
		{
			var e = Obj (name, "enemy_jet", x, y, z);
			Body (e, false, false, 0.25f);
			Sphere (e, 8, false);
			e.AddComponent<EnemyController> ().enemy_speed = 10;
			var ef = e.AddComponent<EnemyFighting> ();
			ef.bullet_prefab = enemy_bullet; ef.bullet_pos = Obj ("Gun", "Untagged", x, y, z + 10, e).transform;
			ef.maxRange = 600; ef.max_bullet_wait = 30; ef.bullet_speed = 100;
			e.AddComponent<for_destroying> ().detnator = explosion;
			e.active = false;
			return e;
		}
		GameObject Ship (string name, float x, float z, float radius)
		{
			var e = Obj (name, "enemy_ship", x, 0, z);
			Sphere (e, radius, false);
			var sc = e.AddComponent<EnemyShipController> ();
			sc.max_hit = 3; sc.explosion = rubble; sc.player_ship = carrier.transform;
			sc.prefab_enemy_rocket = enemy_rocket; sc.pos = Obj ("Launcher", "Untagged", x, 10, z, e).transform;
			sc.enemy_ship_speed = 0.5f; sc.rocket_fire_distance = 800; sc.turn_str = 0.5f;
			sc.ally_response = 2; sc.golden_bullet = golden; sc.dummy = sc.pos;
			e.active = false;
			return e;
		}
		enemies.Add (Jet ("EnemyJet1", 100, 60, 700));
		enemies.Add (Jet ("EnemyJet2", -150, 80, 900));
		var chaser = Obj ("Chaser", "enemy_jet", 0, 100, 1200);
		Body (chaser, false, false, 0.25f);
		Sphere (chaser, 8, false);
		var pf = chaser.AddComponent<Player_follow> ();
		pf.speed_follow = 8; pf.turn_str = 1;
		chaser.AddComponent<for_destroying> ().detnator = explosion;
		chaser.active = false;
		enemies.Add (chaser);
		var ship1 = Ship ("EnemyShip", 400, 1400, 20);
		var ship2 = Ship ("EnemyShip2", -400, 1400, 20);
		((EnemyShipController)ship1.GetComponent ("EnemyShipController")).ally_obj = ship2;
		((EnemyShipController)ship2.GetComponent ("EnemyShipController")).ally_obj = ship1;
		enemies.Add (ship1); enemies.Add (ship2);

		var ally = Obj ("Ally", "ally_jet", 40, 50, 0);
		Body (ally, false, false, 0.25f);
		Sphere (ally, 5, false);
		ally.AddComponent<for_ally_start> ();
		var ac = Off (ally.AddComponent<Ally_controls> ());
		ac.speed = 12; ac.gun_pos = Obj ("AllyGun", "Untagged", 40, 50, 8, ally).transform;
		ac.bullet_prefab = ally_bullet; ac.rocket_prefab = ally_rocket; ac.detnator = explosion;

		// The boss carrier shoots at the ally until it is gone, then fights as a ship.
		var boss = Ship ("Boss", 200, 900, 25);
		Body (boss, false, false, 0.5f);
		var lv = boss.AddComponent<level> ();
		lv.ally_array = new [] { ally.transform }; lv.pos = Obj ("BossGun", "Untagged", 200, 20, 900, boss).transform;
		lv.bullet = enemy_bullet; lv.bullet_speed = 100; lv.detnator = explosion;
		boss.AddComponent<EnemyController> ().enemy_speed = 1;
		var bf = Off (boss.AddComponent<EnemyFighting> ());
		bf.bullet_prefab = enemy_bullet; bf.bullet_pos = lv.pos; bf.maxRange = 600; bf.max_bullet_wait = 30; bf.bullet_speed = 100;
		Off ((Behaviour)boss.GetComponent ("EnemyShipController"));
		enemies.Add (boss);

		// A sentinel that wakes a farther pair when the jet comes near.
		var sentinel = Obj ("Sentinel", "Untagged", 0, 100, 1800);
		var ae = sentinel.AddComponent<Active_enemy> ();
		ae.enemies = new [] { Jet ("FarJet1", 200, 100, 2200), Jet ("FarJet2", -200, 100, 2200) };
		ae.skin1 = skin;

		var cam = Obj ("Main Camera", "MainCamera", 0, 25, -10);
		cam.AddComponent<Camera> ();
		Audio (cam);
		var ls = cam.AddComponent<level_start> ();
		ls.level_index = index;
		ls.booster1 = booster1; ls.booster2 = booster2;
		ls.enemies = training ? new GameObject[0] : enemies.ToArray ();
		ls.explode_sound = Clip ("explosion"); ls.take_off_sound = Clip ("take_off"); ls.typeAudio = Clip ("type");
		ls.main_menu_music = Clip ("menu_music");
		ls.mySkin = skin; ls.start_button = Style ("start"); ls.start_buttonR = new Rect (540, 500, 200, 100);
		var hud = Off (cam.AddComponent<level1GUI> ());
		hud.jet_transform = jet.transform; hud.jet_obj = jet; hud.skin1 = skin; hud.style1 = Style ("alarm");
		hud.alarm_audio = Clip ("alarm"); hud.extend_explosion = explosion; hud.way_point_obj = waypoint;
		hud.pauseBtn = Style ("pause"); hud.resumeBtn = Style ("resume"); hud.restartBtn = Style ("restart"); hud.MenuBtn = Style ("menu");
		hud.resumeBtnR = new Rect (490, 250, 300, 80); hud.restartBtnR = new Rect (490, 350, 300, 80); hud.MenuBtnR = new Rect (490, 450, 300, 80);
		hud.enemy_ship = Tex ("enemy_ship_icon"); hud.enemy_shipR = new Rect (0, 633, 150, 86);
		var radar = Off (cam.AddComponent<Radar> ());
		radar.centerObject = jet.transform;
		radar.radarBG = Tex ("radar"); radar.blip = Tex ("blip_enemy_jet"); radar.blip_enemy_ship = Tex ("blip_enemy_ship"); radar.blip_ship = Tex ("blip_ship");
		cam.AddComponent<SmoothFollow> ();
		Off (cam.AddComponent<Blur> ());
		Obj ("GameControl", "Untagged", 0, 0, 0).AddComponent<game_control> ();

		var dome = Obj ("SkyDome", "Untagged", 0, 0, 0);
		Sphere (dome, 3000, true);
		var sky = dome.AddComponent<Sky_dome> ();
		sky.jet_transform = jet.transform;
		sky.water = Obj ("Water", "Untagged", 0, 0, 0).transform;
		Sphere (Obj ("Rock", "Untagged", -300, 20, 400), 15, true).gameObject.AddComponent<on_trigger_player> ();

		if (training) {
			ally.active = false;
			boss.active = sentinel.active = false;
			var cube = Obj ("Cube", "enemy_ship", 0, 30, 1500);
			Sphere (cube, 10, true);
			cube.AddComponent<cube> ();
			cube.active = false;
			var t = Obj ("Training", "Untagged", 0, 0, 0);
			var t1 = t.AddComponent<training1> ();
			t1.dummy_enemy1 = cube; t1.skin1 = skin; t1.testingR = new Rect (340, 150, 600, 90);
			t1.display_status = t.AddComponent<GUIText> ();
			var t2 = t.AddComponent<training2> ();
			t2.skin1 = skin; t2.testingR = new Rect (340, 60, 600, 90);
			return;
		}
		var status = Obj ("Status", "level_stat", 0, 0, 0);
		var st = status.AddComponent<level_status> ();
		st.jet_obj = jet; st.ship_obj = carrier; st.way_point = waypoint; st.skin1 = skin;
		st.enemy_jet = Tex ("enemy_jet_icon"); st.enemy_ship = Tex ("enemy_ship_icon"); st.menu = Style ("menu");
		st.label_conditionR = new Rect (440, 200, 400, 60); st.label_rankR = new Rect (440, 270, 400, 60); st.label_damageR = new Rect (440, 340, 400, 60);
	}
}
