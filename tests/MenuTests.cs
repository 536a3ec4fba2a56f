/*
 * Menu scene tests driven like the level tests, by frame steps, taps at fixed screen points and
 * key presses, and checked against drawn labels, PlayerPrefs and events. Most tests call Menu with
 * a level_locker value first, because locks and ranks are decided by that value.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class MenuTests
{
	[Fact]
	public void Splash_then_menu_then_one_interstitial ()
	{
		Load (0);
		// The splash is drawn at 310 frames and gives way to the menu by 330. One interstitial
		// follows within 60 more and SplashScreen is disabled. Reloading scene 0 goes straight to
		// the menu within 30 frames.
		Engine.Frames (310);
		Assert.True (Drawn ("splash"));
		Assert.False (Drawn ("menu_background"));
		Engine.Frames (20);
		Assert.True (Drawn ("menu_background"));
		Assert.False (Drawn ("splash"));
		Engine.Frames (60);
		Assert.Single (events, "ad: interstitial shown");
		Assert.False (Get<SplashScreen> ("Main Camera").enabled);
		Application.LoadLevel (0);
		Engine.Frames (30);
		Assert.True (Drawn ("menu_background"));
	}

	[Fact]
	public void Music_and_sound_toggles_are_saved_and_mute_the_sources ()
	{
		Menu ();
		// 1135,45 toggles music and 1225,45 toggles sound. A saved "yes" means muted, and the mute
		// flags silence both audio sources. Toggling music back writes "no", and after a reload
		// the saved state is drawn again, music on and sound off.
		Engine.Tap (1135, 45);
		Engine.Tap (1225, 45);
		Engine.Frames (1);
		Assert.Equal ("yes", PlayerPrefs.GetString ("Music"));
		Assert.Equal ("yes", PlayerPrefs.GetString ("Audio"));
		Assert.True (GameManager.isMusicMute && GameManager.isSoundMute);
		Assert.True (Obj ("Music").GetComponent<AudioSource> ().mute);
		Assert.True (Obj ("Main Camera").GetComponent<AudioSource> ().mute);
		Assert.True (Drawn ("music [music_off]"));
		Engine.Tap (1135, 45);
		Engine.Frames (1);
		Assert.Equal ("no", PlayerPrefs.GetString ("Music"));
		Assert.False (Obj ("Music").GetComponent<AudioSource> ().mute);
		Application.LoadLevel (0);
		Engine.Frames (30);
		Assert.True (Drawn ("music [music_on]") && Drawn ("sound [sound_off]"));
	}

	[Theory]
	[InlineData (1, "Officer Cadet")]
	[InlineData (8, "Pilot Officer")]
	[InlineData (9, "Flight Lieutenant")]
	[InlineData (36, "Air Chief Marshal")]
	public void Rank_badge_follows_level_locker (int locker, string rank)
	{
		// Each locker value picks its rank label, and exactly two images whose names end in "wing"
		// are drawn with it.
		Menu (locker);
		Assert.True (Drawn (rank));
		Assert.Equal (2, Engine.draws.Count (d => d.EndsWith (" wing")));
	}

	[Fact]
	public void Campaigns_wrap_lock_and_open_their_paged_lists ()
	{
		Menu (15);
		// 185,435 and 525,435 step through the campaigns in the order war zone, sea, desert.
		// 350,400 opens the land list and saves mission_prefs as 1.
		Engine.Tap (185, 435);
		Assert.True (Drawn ("WAR ZONE") && Drawn ("war_zone_lock"));
		Engine.Tap (525, 435);
		Assert.True (Drawn ("SEA BATLLE"));
		Engine.Tap (525, 435);
		Assert.True (Drawn ("DESERT COMBAT") && Drawn ("desert_combat"));
		Engine.Tap (350, 400);
		Assert.True (gui.land_mission);
		Assert.Equal (1, PlayerPrefs.GetInt ("mission_prefs"));
		// Paging left at 60,625 stays at 0, and eight right taps at 1200,625 stop at 6, where the
		// card at x 950 is locked for locker 15.
		Engine.Tap (60, 625);
		Assert.Equal (0, gui.next_land_value);
		for (int i = 0; i < 8; i++) Engine.Tap (1200, 625);
		Assert.Equal (6, gui.next_land_value);
		Engine.Frames (40);
		Assert.True (DrawnAt (950, "card_lock"));
		// 30,40 closes the list and resets the paging. Escape also closes a list, and 200 frames
		// later no quit has been logged.
		Engine.Tap (30, 40);
		Assert.False (gui.land_mission);
		Assert.Equal (0, gui.next_land_value);
		Engine.Frames (30);
		Engine.Tap (350, 400);
		Engine.Key (KeyCode.Escape);
		Assert.False (gui.land_mission);
		Engine.Frames (200);
		Assert.DoesNotContain ("quit", events);
	}

	[Fact]
	public void Su35_is_locked_below_15_and_the_choice_is_flown ()
	{
		Menu (1);
		// With locker 1 the Su-35 button only shows jet_lock and the selection stays at 1. With
		// locker 15 it selects 2, and the launched level has the Su-35 but no MiG.
		Engine.Tap (1135, 435);
		Assert.True (Drawn ("jet_lock"));
		Assert.Equal (1, PlayerPrefs.GetInt ("jet_at_selection"));
		Menu (15);
		Engine.Tap (695, 435);
		Assert.True (Drawn ("Su-35") && !Drawn ("jet_lock"));
		Assert.Equal (2, PlayerPrefs.GetInt ("jet_at_selection"));
		Engine.Tap (350, 400);
		Engine.Tap (257, 467);
		Engine.Frames (1);
		Assert.True (Obj ("Su-35").active);
		Assert.Null (Obj ("MiG"));
	}

	[Fact]
	public void Open_card_launches_its_mission_locked_card_does_nothing ()
	{
		Menu (1);
		Engine.Tap (350, 400);
		// With locker 1 the locked card at 657,467 only draws card_lock and loads nothing. The
		// open card at 257,467 loads scene 1 as level 1 with enemy bullet speed 100. With locker
		// 30, the second desert card loads scene 26.
		Engine.Tap (657, 467);
		Assert.True (Drawn ("card_lock"));
		Engine.Frames (1);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Tap (257, 467);
		Engine.Frames (1);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (1, game_control.level);
		Assert.Equal (100, enemy_firing.enemy_bullet_speed);
		Menu (30);
		Engine.Tap (185, 435);
		Engine.Tap (350, 400);
		Engine.Tap (657, 467);
		Engine.Frames (1);
		Assert.Equal ("scene: 26 desert_mission2", events.Last ());
		Assert.Equal (26, game_control.level);
	}

	[Fact]
	public void Training_button_loads_scene_24 ()
	{
		Menu ();
		Engine.Tap (640, 740);
		Engine.Frames (1);
		Assert.Equal (24, Application.loadedLevel);
		Assert.Equal (24, game_control.level);
	}

	[Fact]
	public void Links_open_their_addresses ()
	{
		Menu ();
		// 145,740 and 1135,740 each log one https link.
		Engine.Tap (145, 740);
		Engine.Tap (1135, 740);
		Assert.Equal (2, events.Count (e => e.StartsWith ("url: https://")));
	}

	[Fact]
	public void Escape_on_the_menu_shows_an_ad_and_quits_3s_later ()
	{
		Menu ();
		Engine.Frames (60);
		events.Clear ();
		// Escape logs only one interstitial within 140 frames, and quit follows by frame 150.
		Engine.Key (KeyCode.Escape);
		Engine.Frames (140);
		Assert.Equal (new [] { "ad: interstitial shown" }, events);
		Engine.Frames (10);
		Assert.Contains ("quit", events);
	}

	[Fact]
	public void Sea_menus_pages_slide_and_cards_log ()
	{
		// Scene 32 has its own sea level list. Seven right taps slide Level6 to x 150, seven left
		// taps bring Level1 back, and its first card only logs sea_level.
		Load (32);
		for (int i = 0; i < 7; i++) Engine.Tap (1220, 625);
		Engine.Frames (40);
		Assert.True (DrawnAt (150, "Level6"));
		for (int i = 0; i < 7; i++) Engine.Tap (75, 625);
		Engine.Frames (40);
		Assert.True (DrawnAt (150, "Level1"));
		Engine.Tap (257, 460);
		Assert.Equal ("log: sea_level", events.Last ());
	}
}
