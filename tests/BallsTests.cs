using System.Linq;
using UnityEngine;
using Xunit;

public class BallsTests {
	[Fact]
	public void Tilt_sets_gravity_to_its_direction_with_z_dropped () {
		Player.Start ("balls", "tilt 3 0 4");
		Assert.Equal (9.8f * 0.6f, Physics.gravity.x, 3);
		Player.Do ("tilt 0 0 -1");
		Assert.Equal (0f, Physics.gravity.magnitude, 3);
	}

	[Fact]
	public void A_tap_on_the_wall_spawns_a_coloured_ball_under_the_finger () {
		Player.Start ("balls", "tap 480 720", "frames 1");
		GameObject ball = GameObject.Find ("ball(Clone)");
		Vector3 p = ball.transform.position;
		Assert.Equal (1.667f, p.x, 3);
		Assert.Equal (2.5f, p.y, 3);
		Assert.InRange (p.z, -2f, 2f);
		Assert.NotEqual (Color.white, ball.GetComponent<Renderer> ().material.color);
	}

	[Fact]
	public void A_tapped_ball_pops_into_a_spark_and_the_next_letter_with_its_sound () {
		Player.Start ("balls");
		string last = null;
		for (int i = 0; i < 27; i++) {
			string said = Player.Do ("tap 320 480", "frames 1", "tap 320 480", "frames 1");
			Assert.Null (GameObject.Find ("ball(Clone)"));
			GameObject letter = GameObject.Find ("letter(Clone)");
			string text = letter.GetComponent<TextMesh> ().text;
			Assert.Contains ("sound " + text, said);
			Assert.NotEqual (Color.white, letter.GetComponent<Renderer> ().material.color);
			if (last != null)
				Assert.Equal (last == "Z" ? "A" : ((char) (last [0] + 1)).ToString (), text);
			last = text;
			Player.Do ("frames 60");
			Assert.Null (GameObject.Find ("letter(Clone)"));
		}
		Assert.Equal (27, Host.all.Count (g => g.name == "spark(Clone)"));
	}

	[Fact]
	public void A_ball_without_sparks_pops_with_no_letter () {
		Player.Start ("balls", "tap 320 480", "frames 1");
		Player.Get<ball_action> ("ball(Clone)").spark = new GameObject[0];
		Player.Do ("tap 320 480");
		Assert.Null (GameObject.Find ("ball(Clone)"));
		Assert.Null (GameObject.Find ("letter(Clone)"));
	}

	[Fact]
	public void A_seen_ball_that_leaves_the_view_is_removed_and_an_unseen_one_stays () {
		Player.Start ("balls", "tap 320 480", "frames 1");
		GameObject seen = GameObject.Find ("ball(Clone)");
		var unseen = (GameObject) Object.Instantiate (Host.all.First (g => g.name == "ball"), new Vector3 (9, 0, 0), Quaternion.identity);
		seen.transform.position = new Vector3 (9, 0, 0);
		Player.Do ("frames 2");
		Assert.False (seen);
		Assert.True (unseen);
	}

	[Fact]
	public void Shapes_pop_as_balls_do_with_time_running_twice_as_fast () {
		Player.Start ("shapes", "tap 320 480", "frames 1", "tap 320 480", "frames 30");
		Assert.Null (GameObject.Find ("shape(Clone)"));
		Assert.NotNull (GameObject.Find ("letter(Clone)"));
		Player.Do ("frames 1");
		Assert.Null (GameObject.Find ("letter(Clone)"));
	}

	[Fact]
	public void A_shape_sounds_against_a_wall_only () {
		Player.Start ("shapes", "tap 320 480", "frames 1");
		Assert.Contains ("sound boing", Player.Do ("hit shape(Clone) wall"));
		Assert.DoesNotContain ("sound", Player.Do ("hit shape(Clone) touch"));
	}

	[Fact]
	public void The_change_color_button_at_the_top_left_recolours_the_cube () {
		Player.Start ("color", "tap 320 480", "tap 100 40");
		Renderer cube = Player.Get<Renderer> ("cube");
		Assert.Equal (Color.white, cube.material.color);
		Player.Do ("tap 100 920");
		Assert.NotEqual (Color.white, cube.material.color);
	}
}
