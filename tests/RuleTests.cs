/*
 * Tests for the game's rules on wins, unlocks, firing range and target choice, set up with the
 * same Game helpers as the level tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class RuleTests
{
	/// <summary>
	/// Sends explode to every object tagged enemy_jet or enemy_ship, which is what the win checks
	/// below rely on.
	/// </summary>
	static void KillAll ()
	{
		foreach (string tag in new [] { "enemy_jet", "enemy_ship" })
			foreach (GameObject e in GameObject.FindGameObjectsWithTag (tag)) e.SendMessage ("explode");
	}

	// Unlocks only move forward, levels above 24 count one lower, and the locker stops past 29.
	[Theory]
	[InlineData (1, 5, 5)]
	[InlineData (26, 25, 26)]
	[InlineData (31, 30, 30)]
	public void A_win_unlocks_the_next_level_only_forward (int level, int before, int after)
	{
		// The briefing takes 201 frames, then the start tap and 170 frames for the enemies to
		// appear; clearing them must give a success status within 3 frames.
		Load (level, before);
		Engine.Frames (201);
		Engine.Tap (640, 550);
		Engine.Frames (170);
		KillAll ();
		Engine.Frames (3);
		Assert.Equal ("Mission Successful", Get<level_status> ("Status").display_status_str);
		Assert.Equal (after, PlayerPrefs.GetInt ("level_locker"));
	}

	[Fact]
	public void No_win_before_any_enemy_has_appeared ()
	{
		Start ();
		// Even after take-off, level_mission stays 0 while no enemy has appeared, and the status
		// check is never called.
		Engine.Frames (90);
		Assert.True (PlayerControls.take_off);
		Assert.Equal (0, game_control.level_mission);
		Assert.False (Get<level_status> ("Status").called);
	}

	[Fact]
	public void Enemy_jets_out_of_range_hold_fire ()
	{
		Airborne ();
		foreach (string name in new [] { "Ally", "EnemyJet2", "Chaser" }) Obj (name).active = false;
		// With the other actors off and EnemyJet1 at 900 from the jet, in_range stays false for
		// 120 frames and the player is never hit.
		Put ("EnemyJet1", Obj ("Jet"), 900);
		level1GUI.in_range = false;
		Engine.Frames (120);
		Assert.False (level1GUI.in_range);
		Assert.DoesNotContain ("log: we hit the player", events);
	}

	[Fact]
	public void A_rocket_with_no_enemy_jet_near_homes_on_an_enemy_ship ()
	{
		Airborne ();
		Obj ("Ally").active = false;
		// With every enemy jet gone, the rocket locks onto an enemy_ship, which it stores in the
		// same enemy_jet field.
		foreach (GameObject e in GameObject.FindGameObjectsWithTag ("enemy_jet")) e.SendMessage ("explode");
		var rocket = Get<Fighting> ("Jet").right_rocket;
		Engine.Tap (1150, 650);
		Engine.Frames (1);
		Assert.Equal ("enemy_ship", ((Rocket)rocket.GetComponent ("Rocket")).enemy_jet.tag);
	}

	[Fact]
	public void The_ally_goes_for_enemy_jets_before_nearer_ships ()
	{
		Airborne ();
		var ally = Obj ("Ally");
		// The jets are placed at 1500, the ship at 150 and the chaser at 350 from the ally. The
		// ally's newest rocket targets the chaser, so a jet wins over a nearer ship.
		foreach (GameObject e in GameObject.FindGameObjectsWithTag ("enemy_jet")) Put (e.name, ally, 1500);
		Put ("EnemyShip", ally, 150);
		Put ("Chaser", ally, 350);
		Engine.Frames (51);
		var rocket = Engine.Objects ().Last (g => g.name == "AllyRocket(Clone)");
		Assert.Equal ("Chaser", ((ally_rocket)rocket.GetComponent ("ally_rocket")).target.gameObject.name);
	}
}
