/*
 * Tests that drive the pizza scene through Player, which builds the scene, runs text commands such
 * as clicks and frame steps, and returns the console output. Each test checks scene objects and
 * the ad lines that get printed. Scene objects and static flags such as InterstitialAd.fill are
 * shared between tests, and the assembly turns off parallel test runs.
 */
using System.Linq;
using System.Text.RegularExpressions;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class PizzaTests {
	[Fact]
	public void A_base_button_sets_the_pie_to_its_shape_and_atlas () {
		// The inside sprites take the shape name plus a suffix, so "heart" gives "heart_" and
		// "heart_x".
		Player.Start ("pizza", "click base_heart");
		UISprite pie = Player.Get<UISprite> ("pie");
		Assert.Same (Player.Get<UISprite> ("base_heart").atlas, pie.atlas);
		Assert.Equal ("heart", pie.spriteName);
		Assert.Equal ("heart_", Player.Get<UISprite> ("pie_inside").spriteName);
		Assert.Equal ("heart_x", Player.Get<UISprite> ("pie_insidex").spriteName);
	}

	[Fact]
	public void A_sauce_button_tints_the_sauce_and_keeps_its_name () {
		Player.Start ("pizza", "click sauce_red");
		UISprite sauce = Player.Get<UISprite> ("sauce");
		Assert.Equal (new Color (1, 0, 0, 1), sauce.color);
		Assert.Equal ("sauce", sauce.spriteName);
	}

	[Fact]
	public void A_chosen_topping_closes_the_menu_and_is_placed_under_the_touch () {
		// The field is static and outlives a scene, so it is cleared before the build.
		pizza_touch_drag.atlas = null;
		Player.Start ("pizza", "frames 60", "click pizza 100 100");
		Transform pizza = GameObject.Find ("pizza").transform;
		// With no topping chosen yet, a touch on the pizza must add no child to it.
		Assert.DoesNotContain (Host.all, g => g.transform.parent == pizza);
		Player.Do ("click olive", "frames 60", "click pizza 100 100");
		Assert.Equal (-200f, GameObject.Find ("menu").transform.localPosition.y);
		GameObject item = Host.all.Single (g => g.transform.parent == pizza);
		Assert.Equal ("items/olive", item.GetComponent<UISprite> ().atlas.name + "/" + item.GetComponent<UISprite> ().spriteName);
		// The positions are compared as strings, so they only need to match at the precision
		// ToString prints.
		Assert.Equal (Camera.main.ScreenToWorldPoint (new Vector3 (100, 100, 0)).ToString (), item.transform.position.ToString ());
	}

	[Fact]
	public void The_toolbar_bakes_at_stop_four_and_ends_with_the_finished_pizza_and_an_ad () {
		// At the first stop, back leaves the toolbar at x 0, and each next moves it 640 further
		// left.
		Player.Start ("pizza", "click back", "frames 60");
		Transform bar = GameObject.Find ("toolbar").transform;
		Assert.Equal (0f, bar.localPosition.x);
		Player.Do ("click next", "frames 60");
		Assert.Equal (-640f, bar.localPosition.x);
		// Three more nexts reach stop four, where baking replaces the next and back buttons with
		// the fire and tilts the oven.
		Player.Do ("click next", "frames 60", "click next", "frames 60", "click next", "frames 10");
		Assert.Null (GameObject.Find ("next"));
		Assert.Null (GameObject.Find ("back"));
		Assert.NotNull (GameObject.Find ("fire"));
		Assert.NotEqual (0f, GameObject.Find ("oven").transform.localEulerAngles.z);
		UIProgressBar progress = Player.Get<UIProgressBar> ("progress");
		Assert.Equal (0.033f, progress.value, 4);
		Player.Do ("frames 330");
		Assert.Null (GameObject.Find ("fire"));
		Assert.Matches ("^grid[1-4]$", Player.Get<UISprite> ("grid").spriteName);
		Assert.Null (GameObject.Find ("next"));
		Player.Do ("frames 340");
		Assert.Equal (0f, GameObject.Find ("oven").transform.localEulerAngles.z);
		// Five steps of 640 give -3200.
		Assert.Equal (-3200f, bar.localPosition.x);
		string said = Player.Do ("click next", "frames 65");
		Assert.Contains ("interstitial ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY", said);
		Assert.Null (GameObject.Find ("loading"));
		Assert.Null (GameObject.Find ("particles"));
		Player.Do ("frames 65");
		Assert.Equal (1f, Player.Get<UISprite> ("finished").color.a);
		Assert.NotNull (GameObject.Find ("particles"));
	}

	[Fact]
	public void An_interstitial_asked_for_before_it_loads_shows_once_when_one_loads () {
		// With fill off, ad loads fail. The flag is static, so the finally block turns it back on
		// for the other tests.
		InterstitialAd.fill = false;
		try {
			string said = Player.Start ("pizza");
			Assert.Contains ("banner ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX Bottom", said);
			dradefen_ads_lib.ads_init.ShowRandAds ();
			Assert.Null (GameObject.Find ("loading"));
			InterstitialAd.fill = true;
			said = Player.Said (() => {
				mod_admob.RequestInterstitial ();
				mod_admob.RequestInterstitial ();
			});
			// Two requests after the fill comes back must still give only one printed
			// interstitial.
			Assert.Single (Regex.Matches (said, "interstitial ca-app"));
		} finally {
			InterstitialAd.fill = true;
		}
	}

	[Fact]
	public void The_banner_hides_and_a_failed_interstitial_event_hides_the_loading_display () {
		Player.Start ("pizza");
		Assert.Contains ("banner hidden", Player.Said (mod_admob.HideBanner));
		// GameObject.Find skips inactive objects, so the loading object is looked up in Host.all
		// instead.
		GameObject loading = Host.all.First (g => g.name == "loading");
		loading.SetActive (true);
		mod_admob.didFailToLoadInterstitialEvent ("no fill");
		Assert.False (loading.activeInHierarchy);
	}
}
