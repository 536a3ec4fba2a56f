/*
 * Scenario tests for the flying levels. Each test loads or starts a scene through the shared Game
 * helpers, steps the engine a counted number of frames and injects taps at fixed screen points or
 * key presses. Results are read back from drawn labels, from the events log of sounds, logs, ads
 * and scene loads, from component enabled flags and from static game fields. Many tests step to
 * just before and just after a frame threshold to pin the timing. Some tests set static fields
 * such as level1GUI.in_range or game_control.level_land directly to force a branch.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class LevelTests
{
	[Fact]
	public void Briefing_then_start_button_then_take_off_and_enemies ()
	{
		// Stepping 150 frames and then 51 more brackets the briefing: its two-line text is up at
		// 150 frames, but the start button only appears after 201 frames in total.
		Load (1);
		Engine.Frames (150);
		Assert.True (Drawn ("Enemy Approaching\nSave Your Ship"));
		Engine.Frames (51);
		Assert.True (Drawn ("start"));
		// The tap at 640,550 is the start button. It must enable the jet controls and level GUI
		// and play the take-off sound at once, while enemy jets only appear after the 150-frame
		// take-off has set take_off.
		Engine.Tap (640, 550);
		Assert.True (Get<PlayerControls> ("Jet").enabled && Get<level1GUI> ("Main Camera").enabled);
		Assert.True (Obj ("Booster1").active);
		Assert.Contains ("sound: take_off", events);
		Assert.Null (Obj ("EnemyJet1"));
		Engine.Frames (150);
		Assert.True (PlayerControls.take_off);
		Assert.True (Get<Radar> ("Main Camera").enabled);
		Assert.NotNull (Obj ("EnemyJet1"));
	}

	[Fact]
	public void Levels_above_14_start_airborne ()
	{
		// Level 15 is the first level above 14. There the pre-take-off script is already disabled
		// and no take-off sound is logged.
		Start (15);
		Assert.True (PlayerControls.take_off);
		Assert.False (Get<before_take_off> ("Jet").enabled);
		Assert.DoesNotContain ("sound: take_off", events);
	}

	[Fact]
	public void Deck_roll_take_off_thrust_tilt_and_guns ()
	{
		Start ();
		var jet = Obj ("Jet");
		// After 20 frames the jet is rolling along the deck (z already positive) but is not yet
		// airborne; by frame 60 take_off is set and gravity is off.
		Engine.Frames (20);
		Assert.False (PlayerControls.take_off);
		Assert.True (jet.transform.position.z > 0);
		Engine.Frames (40);
		Assert.True (PlayerControls.take_off);
		Assert.False (jet.rigidbody.useGravity);
		Assert.False (Get<Fighting> ("Jet").enabled);
		// A hard right tilt with the nose up, held for 160 frames, must enable Fighting, push
		// forwardForce above 8, show the sight and swing the yaw into the range 10 to 180 degrees.
		Input.acceleration = new Vector3 (0.8f, -1, 0);
		Engine.Frames (160);
		Assert.True (Get<Fighting> ("Jet").enabled);
		Assert.True (Get<PlayerControls> ("Jet").forwardForce > 8);
		Assert.True (Obj ("Sight").active);
		float yaw = jet.transform.eulerAngles.y;
		Assert.InRange (yaw, 10, 180);
		// After 90 frames at a milder pitch of -0.4 the sight must be gone again.
		Input.acceleration = new Vector3 (0, -0.4f, 0);
		Engine.Frames (90);
		Assert.Null (Obj ("Sight"));
		// Sending stop must leave the jet kinematic within 51 frames.
		jet.SendMessage ("stop");
		Engine.Frames (51);
		Assert.True (jet.rigidbody.isKinematic);
	}

	[Fact]
	public void A_gun_tap_fires_two_beams_that_blow_up_an_enemy_jet ()
	{
		Airborne ();
		// The ally is switched off and the jet frozen so that only the player's beams can reach
		// EnemyJet2, which Put moves to distance 60 from the jet.
		Obj ("Ally").active = false;
		Obj ("Jet").rigidbody.isKinematic = true;
		var enemy = Obj ("EnemyJet2");
		Put ("EnemyJet2", Obj ("Jet"), 60);
		// Events are cleared first, so the gun sound checked below can only come from this tap.
		events.Clear ();
		// One tap at 1110,490 must spawn exactly two Beam clones. Within 40 frames the hit is
		// logged and the enemy is destroyed, which is why the object itself is tested as false.
		Engine.Tap (1110, 490);
		Assert.Equal (2, Count ("Beam(Clone)"));
		Assert.Contains ("sound: gun", events);
		Engine.Frames (40);
		Assert.Contains ("log: we hit the enemy with bullet", events);
		Assert.False (enemy);
	}

	[Fact]
	public void Rockets_leave_the_rails_right_then_left_and_home_on_the_nearest_jet ()
	{
		Airborne ();
		var f = Get<Fighting> ("Jet");
		// Two rockets sit on the rails and the counter reads 8. Each tap at 1150,650 fires the
		// right rocket and then the left, taking one off the count, so two taps leave 6. A third
		// tap with both rails empty does nothing, so only two rocket sounds are logged.
		Assert.Equal (2, Count ("Rocket(Clone)"));
		Assert.True (Drawn ("  8"));
		var right = f.right_rocket;
		Engine.Tap (1150, 650);
		Assert.Null (right.transform.parent);
		Assert.True (((Behaviour)right.GetComponent ("Rocket")).enabled);
		Engine.Tap (1150, 650);
		Assert.Null (f.left_rocket.transform.parent);
		Assert.True (Drawn ("  6"));
		Engine.Tap (1150, 650);
		Assert.True (Drawn ("  6"));
		Assert.Equal (2, events.Count (e => e == "sound: rocket"));
		Engine.Frames (1);
		// One frame after launch, the right rocket has chosen EnemyJet1 as its target.
		Assert.Equal ("EnemyJet1", ((Rocket)right.GetComponent ("Rocket")).enemy_jet.name);
		Engine.Frames (101);
		// After 101 frames the rails are reloaded. Twelve more tap-and-wait rounds use up the
		// remaining six rockets, so the counter ends at 0, fire_rocket is no longer drawn and the
		// rocket sounds total 2 + 6 = 8.
		Assert.NotNull (f.right_rocket.transform.parent);
		for (int i = 0; i < 12; i++) { Engine.Tap (1150, 650); Engine.Frames (101); }
		Assert.False (Drawn ("fire_rocket"));
		Assert.True (Drawn ("  0"));
		Assert.Equal (8, events.Count (e => e == "sound: rocket"));
	}

	[Fact]
	public void Crosshair_turns_red_on_an_enemy_jet_ahead ()
	{
		Airborne ();
		Engine.Frames (1);
		Assert.True (Drawn ("crosshair"));
		// The chaser is frozen at distance 400 from the jet with its follow script off, so on the
		// next frame the crosshair must switch to its red image.
		Put ("Chaser", Obj ("Jet"), 400);
		Obj ("Chaser").GetComponent<Rigidbody> ().isKinematic = true;
		((Behaviour)Obj ("Chaser").GetComponent ("Player_follow")).enabled = false;
		Engine.Frames (1);
		Assert.True (Drawn ("crosshair_red"));
	}

	[Fact]
	public void Hud_altitude_alarm_pressure_land_and_extend_fire ()
	{
		Start ();
		// No alarm sounds during the first 60 frames on the deck.
		Engine.Frames (60);
		Assert.DoesNotContain ("sound: alarm", events);
		var jet = Obj ("Jet");
		jet.rigidbody.isKinematic = true;
		// The shown altitude is ten times the jet's y. At y 7 it reads 70 m and raises the alarm;
		// at y 700 it reads 7000 m and adds the air-pressure warning.
		jet.transform.position = new Vector3 (0, 7, 0);
		Engine.Frames (2);
		Assert.True (Drawn ("Altitude 70 m"));
		Assert.Contains ("sound: alarm", events);
		// Forcing in_range and level_land on makes the HUD show the alarm label and a Land button;
		// the tap at 350,750 on that button sets allow_landing.
		level1GUI.in_range = true;
		game_control.level_land = true;
		Engine.Frames (1);
		Assert.True (Drawn ("Alarm: ") && Drawn ("Land"));
		Engine.Tap (350, 750);
		Assert.True (PlayerControls.allow_landing);
		jet.transform.position = new Vector3 (0, 700, 0);
		Engine.Frames (2);
		Assert.True (Drawn ("Altitude 7000 m") && Drawn ("Too much Air Pressure, get Down immediately!"));
		// The pause tap at 50,50 comes first, and the jet survives the 250 paused frames. After
		// the resume tap at 640,290 it also survives 196 frames, and it is gone within 20 more.
		Engine.Tap (50, 50);
		Engine.Frames (250);
		Assert.True (jet);
		Engine.Tap (640, 290);
		Engine.Frames (196);
		Assert.True (jet);
		Engine.Frames (20);
		Assert.False (jet);
		// Sending extend_fire to the camera spawns an Explosion clone at exactly the position
		// passed.
		Camera.main.SendMessage ("extend_fire", new Vector3 (5, 5, 5));
		Assert.Contains (Engine.Objects (), g => g.name == "Explosion(Clone)" && g.transform.position == new Vector3 (5, 5, 5));
	}

	[Fact]
	public void Training_hud_counts_the_enemy_ship ()
	{
		// In training scene 24, setting level_mission to 1 makes the HUD draw the count "= 1" with
		// the enemy ship icon.
		Start (24);
		Engine.Frames (100);
		game_control.level_mission = 1;
		Engine.Frames (1);
		Assert.True (Drawn ("= 1") && Drawn ("enemy_ship_icon"));
	}

	[Fact]
	public void Pause_hides_enemies_resume_restores_restart_and_menu ()
	{
		Airborne ();
		// Pausing sets timeScale to 0, hides EnemyJet1 and disables fighting, radar and status.
		// The jet's z staying equal across 50 frames shows that nothing moves while paused.
		Engine.Tap (50, 50);
		Assert.Equal (0, Time.timeScale);
		Assert.Null (Obj ("EnemyJet1"));
		Assert.False (Get<Fighting> ("Jet").enabled || Get<Radar> ("Main Camera").enabled || Get<level_status> ("Status").enabled);
		var z = Obj ("Jet").transform.position.z;
		Engine.Frames (50);
		Assert.Equal (z, Obj ("Jet").transform.position.z);
		// Resuming at 640,290 must restore every one of those.
		Engine.Tap (640, 290);
		Assert.Equal (1, Time.timeScale);
		Assert.NotNull (Obj ("EnemyJet1"));
		Assert.True (Get<Fighting> ("Jet").enabled && Get<Radar> ("Main Camera").enabled && Get<level_status> ("Status").enabled);
		// Escape opens the pause menu as well, and 640,390 restarts, reloading scene 1 as level1.
		// After the 201-frame briefing and the start tap, Escape followed by 640,490 returns to
		// menu scene 0.
		Engine.Key (KeyCode.Escape);
		Engine.Tap (640, 390);
		Assert.Equal ("scene: 1 level1", events.Last ());
		Engine.Frames (201);
		Engine.Tap (640, 550);
		Engine.Key (KeyCode.Escape);
		Engine.Tap (640, 490);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void Radar_draws_a_blip_per_object_in_range_turned_with_the_heading ()
	{
		Airborne ();
		var jet = Obj ("Jet");
		jet.rigidbody.isKinematic = true;
		// The jet is frozen and its controls disabled so the heading stays fixed between the two
		// radar readings.
		Get<PlayerControls> ("Jet").enabled = false;
		Engine.Frames (1);
		// Before anything is moved, the ship blip is drawn but no enemy jet is close enough to
		// show.
		Assert.True (Drawn ("radar") && Drawn ("blip_ship"));
		Assert.False (Drawn ("blip_enemy_jet"));
		// A heading of 90 degrees faces +x, so an enemy 100 units along +x is dead ahead. Its blip
		// is then expected at x 106, with a draw record ending in 654,8,8.
		jet.transform.rotation = Quaternion.Euler (0, 90, 0);
		Obj ("EnemyJet1").transform.position = jet.transform.position + new Vector3 (100, 0, 0);
		Engine.Frames (1);
		Assert.True (DrawnAt (106, "blip_enemy_jet"));
		Assert.Contains (Engine.draws, d => d.EndsWith (",654,8,8 blip_enemy_jet"));
	}

	[Fact]
	public void Enemy_jets_fire_when_in_range_and_their_bullets_hit ()
	{
		Airborne ();
		Obj ("Ally").active = false;
		var jet = Obj ("Jet");
		var enemy = Obj ("EnemyJet1");
		Vector3 p = enemy.transform.position;
		// Enemy jets move on their own, so EnemyJet1 has left its spot within 5 frames. Placed at
		// 300 it sets in_range within 60 frames, and within 120 more its shot is logged by both
		// sides.
		Engine.Frames (5);
		Assert.NotEqual (p, enemy.transform.position);
		Put ("EnemyJet1", jet, 300);
		Engine.Frames (60);
		Assert.True (level1GUI.in_range);
		Engine.Frames (120);
		Assert.Contains ("log: we hit the player", events);
		Assert.Contains ("log: i got shoot", events);
	}

	[Fact]
	public void Ramming_explodes_both_and_chasers_close_in ()
	{
		Airborne ();
		var jet = Obj ("Jet");
		// far is the chaser's starting distance from the jet, and 100 frames later the distance
		// must be smaller.
		float far = Vector3.Distance (Obj ("Chaser").transform.position, jet.transform.position);
		Engine.Frames (100);
		Assert.True (Vector3.Distance (Obj ("Chaser").transform.position, jet.transform.position) < far);
		var enemy = Obj ("EnemyJet2");
		// Putting EnemyJet2 on the jet's position must destroy both within 12 frames.
		enemy.transform.position = jet.transform.position;
		Engine.Frames (12);
		Assert.False (enemy);
		Assert.False (jet);
	}

	[Fact]
	public void Sentinel_wakes_its_pair_and_warns ()
	{
		Airborne ();
		// FarJet1 does not exist until the sentinel is within 100 of the jet. 62 frames later
		// FarJet1 exists and the warning shows, and the warning is cleared within another 100
		// frames.
		Assert.Null (Obj ("FarJet1"));
		Put ("Sentinel", Obj ("Jet"), 100);
		Engine.Frames (62);
		Assert.NotNull (Obj ("FarJet1"));
		Assert.True (Drawn ("Enemy Jet Detected us"));
		Engine.Frames (100);
		Assert.False (Drawn ("Enemy Jet Detected us"));
	}

	[Fact]
	public void Enemy_ship_rocket_sinks_the_own_ship ()
	{
		Airborne ();
		// The two enemy ships are placed 700 ahead and 790 behind on z. Within 60 frames two
		// EnemyRocket clones exist, and within 300 more the carrier is gone, the loss is logged
		// exactly once and no rocket remains.
		Obj ("EnemyShip").transform.position = new Vector3 (0, 0, 700);
		Obj ("EnemyShip2").transform.position = new Vector3 (0, 0, -790);
		Engine.Frames (60);
		Assert.Equal (2, Count ("EnemyRocket(Clone)"));
		Engine.Frames (300);
		Assert.Single (events, "log: Our Ship has been destroyed");
		Assert.Null (Obj ("Carrier"));
		Assert.Equal (0, Count ("EnemyRocket(Clone)"));
	}

	[Fact]
	public void Enemy_ship_takes_max_hit_and_calls_a_golden_bullet ()
	{
		Airborne ();
		var ship = Obj ("EnemyShip");
		// Two hits spawn one GoldenBullet and a third leaves the ship alive, so it is the fourth
		// hit that destroys the ship.
		for (int i = 0; i < 2; i++) ship.SendMessage ("ship_hit");
		Assert.Equal (1, Count ("GoldenBullet(Clone)"));
		ship.SendMessage ("ship_hit");
		Engine.Frames (1);
		Assert.True (ship);
		ship.SendMessage ("ship_hit");
		Engine.Frames (1);
		Assert.False (ship);
	}

	[Fact]
	public void Boss_shoots_allies_then_fights_as_a_ship ()
	{
		Airborne ();
		var boss = Obj ("Boss");
		// At the start the boss has already fired between 1 and 5 bullets. Within 45 frames of the
		// ally exploding, the boss swaps EnemyController for the ship fighting scripts, and after
		// that a single ship_hit destroys it.
		Assert.InRange (Count ("EnemyBullet(Clone)"), 1, 5);
		Obj ("Ally").SendMessage ("explode");
		Engine.Frames (45);
		Assert.True (Get<EnemyFighting> ("Boss").enabled && Get<EnemyShipController> ("Boss").enabled);
		Assert.False (Get<EnemyController> ("Boss").enabled);
		boss.SendMessage ("ship_hit");
		Engine.Frames (1);
		Assert.False (boss);
	}

	[Fact]
	public void Ally_creeps_takes_over_attacks_and_is_shot_down ()
	{
		Load (1);
		var ally = Obj ("Ally");
		// Even before the start button the ally creeps forward (z > 0 after 50 frames), and 60
		// frames after start Ally_controls takes over from for_ally_start.
		Engine.Frames (50);
		Assert.True (ally.transform.position.z > 0);
		Engine.Frames (151);
		Engine.Tap (640, 550);
		Engine.Frames (60);
		Assert.True (Get<Ally_controls> ("Ally").enabled);
		Assert.False (Get<for_ally_start> ("Ally").enabled);
		Engine.Frames (100);
		// An enemy placed 200 from the ally is shot down within 150 frames. A leftover AllyBullet
		// clone then kills EnemyJet2 placed 4 away on the next frame. An EnemyBullet clone 4 from
		// the ally destroys it and shows a notice that lasts under 100 frames.
		Put ("EnemyJet1", ally, 200);
		Engine.Frames (150);
		Assert.Contains ("log: ally hit the enemy", events);
		Assert.Null (Obj ("EnemyJet1"));
		var bullet = Engine.Objects ().First (g => g.name == "AllyBullet(Clone)");
		Put ("EnemyJet2", bullet, 4);
		Engine.Frames (1);
		Assert.Contains ("log: ally hit the enemy jet", events);
		Assert.Null (Obj ("EnemyJet2"));
		Put ("Ally", Engine.Objects ().First (g => g.name == "EnemyBullet(Clone)"), 4);
		Engine.Frames (1);
		Assert.False (ally);
		Assert.True (Drawn ("Ally Plane has been Destroyed "));
		Engine.Frames (100);
		Assert.False (Drawn ("Ally Plane has been Destroyed "));
	}

	[Fact]
	public void First_hit_burns_second_explodes_the_jet ()
	{
		Airborne ();
		var jet = Obj ("Jet");
		Engine.Frames (260);
		// Events are cleared after 260 frames, so the first hit must produce exactly "i got shoot"
		// and then the alarm, in that order.
		events.Clear ();
		int explosions = Count ("Explosion(Clone)");
		jet.SendMessage ("hit");
		Assert.Equal (new [] { "log: i got shoot", "sound: alarm" }, events);
		// The second hit must destroy the jet within 11 frames, add three explosions and unparent
		// the camera so it is not destroyed along with the jet.
		jet.SendMessage ("hit");
		Engine.Frames (11);
		Assert.False (jet);
		Assert.Equal (explosions + 3, Count ("Explosion(Clone)"));
		Assert.Contains ("sound: explosion", events);
		Assert.Null (Camera.main.transform.parent);
	}

	[Fact]
	public void The_rock_blows_up_the_jet_and_the_own_ship_can_explode ()
	{
		Airborne ();
		var jet = Obj ("Jet");
		// Moving the rock onto the jet destroys the jet within 12 frames, and explode removes the
		// carrier on the next frame.
		Obj ("Rock").transform.position = jet.transform.position;
		Engine.Frames (12);
		Assert.False (jet);
		Obj ("Carrier").SendMessage ("explode");
		Engine.Frames (1);
		Assert.Null (Obj ("Carrier"));
	}

	[Fact]
	public void All_enemies_down_wins_unlocks_and_opens_the_next_card ()
	{
		Load (0);
		// 330 frames take the menu past the splash. 350,400 opens the sea list and 257,467
		// launches the first card. Then come the briefing and the start tap, and after 170 frames
		// both enemy icons are shown.
		Engine.Frames (330);
		Engine.Tap (350, 400);
		Engine.Tap (257, 467);
		Engine.Frames (202);
		Engine.Tap (640, 550);
		Engine.Frames (170);
		Assert.True (Drawn ("enemy_jet_icon") && Drawn ("enemy_ship_icon"));
		events.Clear ();
		// Exploding every tagged enemy wins the level. Within 130 frames the success text and rank
		// appear, level_locker rises to 2, next_sea_value moves to 1, the blur is on and exactly
		// one interstitial is shown.
		foreach (string tag in new [] { "enemy_jet", "enemy_ship" })
			foreach (GameObject e in GameObject.FindGameObjectsWithTag (tag)) e.SendMessage ("explode");
		Engine.Frames (130);
		Assert.True (Drawn ("Mission Successful") && Drawn ("Officer Cadet"));
		Assert.Equal (2, PlayerPrefs.GetInt ("level_locker"));
		Assert.Equal (1, gui.next_sea_value);
		Assert.True (Get<Blur> ("Main Camera").enabled);
		Assert.Single (events, "ad: interstitial shown");
		// Escape here returns to the sea list, where 257,467 now launches level 2.
		Engine.Key (KeyCode.Escape);
		Engine.Frames (40);
		Assert.True (gui.sea_mission);
		Engine.Tap (257, 467);
		Engine.Frames (1);
		Assert.Equal (2, game_control.level);
	}

	[Fact]
	public void Losing_the_jet_or_the_ship_fails_the_mission ()
	{
		Airborne ();
		// Two hits destroy the jet. The jet-lost notice shows by 80 frames and Mission Failed by
		// 280, with level_locker left at 1. A second Airborne call sets the level up again so the
		// carrier loss can be checked the same way.
		Obj ("Jet").SendMessage ("hit");
		Obj ("Jet").SendMessage ("hit");
		Engine.Frames (80);
		Assert.True (Drawn ("Your Jet Has Been Distroyed"));
		Engine.Frames (200);
		Assert.True (Drawn ("Mission Failed"));
		Assert.Equal (1, PlayerPrefs.GetInt ("level_locker"));
		Airborne ();
		Obj ("Carrier").SendMessage ("explode");
		Engine.Frames (80);
		Assert.True (Drawn ("Your Ship Has Been Distroyed"));
	}

	[Fact]
	public void Camera_follows_and_the_world_moves_with_the_jet ()
	{
		Airborne ();
		var jet = Obj ("Jet");
		var cam = Obj ("Main Camera");
		// SmoothFollow keeps the camera 9 to 13 units from the jet and behind it on z. With a
		// follow component used instead, the camera sits 0.1 to 0.3 above the jet after one frame.
		Assert.InRange (Vector3.Distance (cam.transform.position, jet.transform.position), 9, 13);
		Assert.True (cam.transform.position.z < jet.transform.position.z);
		var f = (follow)cam.AddComponent ("follow");
		((Behaviour)cam.GetComponent ("SmoothFollow")).enabled = false;
		f.target = jet.transform;
		Engine.Frames (1);
		Assert.InRange (cam.transform.position.y - jet.transform.position.y, 0.1f, 0.3f);
		jet.rigidbody.isKinematic = true;
		// Moving the jet to x 4000 must bring the water to x 4000 at y 0, but the sky dome only to
		// x 10.
		jet.transform.position = new Vector3 (4000, 20, 0);
		Engine.Frames (2);
		Assert.Equal (new Vector3 (4000, 0, 0), Obj ("Water").transform.position);
		Assert.Equal (new Vector3 (10, 0, 0), Obj ("SkyDome").transform.position);
	}

	[Fact]
	public void Explosions_rubble_and_menu_sounds ()
	{
		Start ();
		// An Explosion clone lives 149 frames: it is still present after 148 frames and destroyed
		// after 149.
		var boom = (GameObject)Object.Instantiate (Scenes.prefabs ["Explosion"], Vector3.zero, Quaternion.identity);
		Engine.Frames (148);
		Assert.True (boom);
		Engine.Frames (1);
		Assert.False (boom);
		// Rubble from a ship explosion stops emitting smoke within 51 frames and is gone within
		// 201.
		Obj ("EnemyShip").SendMessage ("explode");
		var rubble = Obj ("Rubble(Clone)");
		var smoke = rubble.GetComponent<ParticleEmitter> ();
		Engine.Frames (51);
		Assert.False (smoke.emit);
		Engine.Frames (150);
		Assert.False (rubble);
		Menu ();
		// On the menu, Buy and Crash sent to the camera must be the last two events, in that
		// order.
		Camera.main.SendMessage ("Buy");
		Camera.main.SendMessage ("Crash");
		Assert.Equal (new [] { "sound: buy", "sound: crash" }, events.Skip (events.Count - 2));
	}

	[Fact]
	public void Level_one_restart_returns_to_the_menu ()
	{
		Airborne ();
		// In level 1, time_game_restart keeps scene 1 loaded for 49 frames and loads menu scene 0
		// on the 50th, clearing take_off and start_level.
		Obj ("GameControl").SendMessage ("time_game_restart");
		Engine.Frames (49);
		Assert.Equal (1, Application.loadedLevel);
		Engine.Frames (1);
		Assert.Equal (0, Application.loadedLevel);
		Assert.False (PlayerControls.take_off || level1GUI.start_level);
	}
}
