using System.Linq;
using UnityEngine;
using Xunit;

public class EggsTests {
	[Fact]
	public void An_egg_cracks_twice_then_hatches_an_animal_that_rises_and_goes () {
		string said = Player.Start ("eggs", "tap 320 480", "frames 1");
		GameObject egg = GameObject.Find ("egg(Clone)");
		egg_action act = egg.GetComponent<egg_action> ();
		Assert.Matches ("set egg e[1-3]\n", said);
		Assert.Matches ("^m([1-9]|1[0-4])$", act.face.CurrentSprite.name);
		said = Player.Do ("tap 320 480");
		Assert.Matches ("^break[12]$", act.b1.CurrentSprite.name);
		Assert.Equal ("", act.b2.CurrentSprite.name);
		Assert.Matches ("animation egg\\(Clone\\)\n(.*\n)*set face m.*\nsound touch", said);
		Assert.Single (Host.all, g => g.name == "spark(Clone)");
		Player.Do ("tap 320 480");
		Assert.Matches ("^break[12]$", act.b2.CurrentSprite.name);
		Assert.Equal (2, Host.all.Count (g => g.name == "spark(Clone)"));
		said = Player.Do ("tap 320 480", "frames 1");
		Assert.False (egg);
		GameObject animal = GameObject.Find ("animal(Clone)");
		Assert.Contains ("sound " + animal.GetComponent<SpriteRenderer> ().sprite.name, said);
		Player.Do ("frames 15");
		Assert.InRange (animal.transform.position.y, 0.6f, 1f);
		Player.Do ("frames 45");
		Assert.Equal ("(0.00, 6.50, 0.00)", animal.transform.position.ToString ());
		Player.Do ("frames 14");
		Assert.True (animal);
		Player.Do ("frames 1");
		Assert.False (animal);
	}

	[Fact]
	public void An_egg_thuds_against_a_wall_only () {
		Player.Start ("eggs", "tap 320 480", "frames 1");
		Assert.Contains ("sound thud", Player.Do ("hit egg(Clone) wall"));
		Assert.DoesNotContain ("thud", Player.Do ("hit egg(Clone) touch"));
	}

	[Fact]
	public void Two_eggs_keep_their_own_faces_and_cracks () {
		Player.Start ("eggs", "tap 160 480", "tap 480 480", "frames 1", "tap 160 480");
		egg_action[] eggs = Host.all.Where (g => g.name == "egg(Clone)").Select (g => g.GetComponent<egg_action> ()).ToArray ();
		Assert.Matches ("^break[12]$", eggs [0].b1.CurrentSprite.name);
		Assert.Equal ("", eggs [1].b1.CurrentSprite.name);
		foreach (egg_action e in eggs)
			Assert.Same (e.transform, e.face.transform.parent);
	}
}
