/*
 * Tests for training scene 24 that walk through the tutorial prompts and its failure path, waiting
 * on prompt text where the timing depends on the flight.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class TrainingTests
{
	static void Until (string prompt, int max = 1500)
	{
		// Steps one frame at a time until the prompt is drawn or max frames pass, then asserts it
		// with the prompt as the failure message.
		for (int i = 0; i < max && !Drawn (prompt); i++) Engine.Frames (1);
		Assert.True (Drawn (prompt), prompt);
	}

	[Fact]
	public void Training_steps_to_you_have_done ()
	{
		Load (24);
		Engine.Frames (10);
		Assert.True (Drawn ("Press Start Button to start the Engine"));
		Engine.Frames (191);
		Engine.Tap (640, 550);
		Assert.True (Drawn ("Good!Now Tilt Screen Towards Up to Take off"));
		// Full nose-up tilt climbs to the 700 m prompt, shown together with the 1000 target. The
		// 400 m descent prompt follows, and tilting down leads to the radar step and the target
		// cube.
		Input.acceleration = new Vector3 (0, -1, 0);
		Until ("Tilt screen up to gain Altitude of 700m");
		Assert.True (Drawn ("Tilt Screen Down Untill gain a height of 1000"));
		Until ("Tilt screen down to gain Altitude of 400m");
		Input.acceleration = new Vector3 (0, 1, 0);
		Until ("Good! Use Radar to find target point");
		Assert.NotNull (Obj ("Cube"));
		Input.acceleration = new Vector3 (0, -0.4f, 0);
		var jet = Obj ("Jet");
		jet.rigidbody.isKinematic = true;
		Engine.Frames (100);
		Assert.True (Drawn ("Good! Use Radar to find target point"));
		// The cube at 900 brings the move-toward prompt within 5 frames, and at 200 the fire
		// prompt.
		Put ("Cube", jet, 900);
		Until ("Move Towards this White Cube!", 5);
		Put ("Cube", jet, 200);
		Until ("touch screen to fire the bullet at the target", 5);
		// Four gun taps must land more than five hits, which leads to the missile prompt. One
		// rocket tap ends training with "You Have done!", and the menu loads after 150 frames.
		for (int i = 0; i < 4; i++) { Engine.Tap (1110, 490); Engine.Frames (10); }
		Engine.Frames (30);
		Assert.True (cube.bullet_count > 5);
		Until ("Use fire Button to use Guided Missiles", 5);
		Engine.Frames (5);
		Engine.Tap (1150, 650);
		Engine.Frames (120);
		Assert.Equal ("You Have done!", Get<GUIText> ("Training").text);
		Engine.Frames (150);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void The_cube_blows_up_a_jet_that_touches_it_and_the_training_fails ()
	{
		Start (24);
		Engine.Frames (60);
		var shot = (GameObject)Object.Instantiate (Scenes.prefabs ["Beam"], new Vector3 (0, 100, 0), Quaternion.identity);
		((training_bullet)shot.GetComponent ("training_bullet")).Go ();
		Assert.Contains ("sound: training_shot", events);
		GameObject target = Get<training1> ("Training").dummy_enemy1;
		target.active = true;
		Put ("Cube", shot, 60);
		Engine.Frames (40);
		Assert.Equal (1, cube.bullet_count);
		Assert.False (shot);
		// Putting the cube on the jet fails the level, and the menu loads within 101 frames.
		Put ("Cube", Obj ("Jet"), 0);
		Engine.Frames (12);
		Assert.True (Drawn ("You are unable to control your jet! Level Failed"));
		Engine.Frames (101);
		Assert.Equal (0, Application.loadedLevel);
	}
}
