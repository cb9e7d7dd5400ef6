// The start: plays the host's part. Builds one scene from the game's scripts with blank, named
// placeholder sprites and clips, runs a frame, then runs the commands read from standard input.
using System.Linq;
using UnityEngine;

public static class Program {

	static int Main (string[] args) {
		try {
			Build (args.Length > 0 ? args [0] : "");
		} catch (System.ArgumentException e) {
			System.Console.Error.WriteLine (e.Message);
			return 1;
		}
		string line;
		while ((line = System.Console.ReadLine ()) != null)
			Do (line);
		return 0;
	}

	public static void Build (string scene) {
		Host.Reset ();
		Make ("camera", null, 0, 0, -10).AddComponent<Camera> ();
		GameObject wall = Make ("wall", null, 0, 0, 5);
		wall.tag = "wall";
		wall.AddComponent<Collider> ().size = new Vector3 (100, 100, 1);
		switch (scene) {
		case "balls":
		case "shapes":
			Balls (scene == "shapes");
			break;
		case "eggs":
			Eggs ();
			break;
		case "color":
			GameObject cube = Make ("cube");
			cube.AddComponent<Renderer> ();
			cube.AddComponent<rand_color> ();
			break;
		case "pizza":
			Pizza ();
			break;
		default:
			throw new System.ArgumentException ("scenes: balls, shapes, eggs, color, pizza");
		}
		Host.Frame ();
	}

	public static void Do (string line) {
		string[] w = line.Split (' ', System.StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		switch (w [0]) {
		case "tap":
			Host.Tap (F (w [1]), F (w [2]));
			break;
		case "tilt":
			Input.acceleration = new Vector3 (F (w [1]), F (w [2]), F (w [3]));
			break;
		case "click":
			GameObject g = Find (w [1]);
			if (!g)
				return;
			if (w.Length > 3)
				Input.mousePosition = new Vector3 (F (w [2]), F (w [3]), 0);
			g.SendMessage ("OnClick", null);
			break;
		case "hit":
			GameObject a = Find (w [1]), b = Find (w [2]);
			if (!a || !b)
				return;
			a.SendMessage ("OnCollisionEnter", new Collision { gameObject = b });
			b.SendMessage ("OnCollisionEnter", new Collision { gameObject = a });
			break;
		case "frames":
			for (int i = int.Parse (w [1]); i > 0; i--)
				Host.Frame ();
			return;
		case "list":
			System.Console.WriteLine ("gravity " + Physics.gravity);
			foreach (GameObject o in Host.all.Where (o => o.activeInHierarchy))
				System.Console.WriteLine (o.name + " " + o.transform.position + string.Concat (o.GetComponents<Component> ().Select (Shown)));
			return;
		default:
			System.Console.WriteLine ("commands: tap X Y, tilt X Y Z, click NAME [X Y], hit A B, frames N, list");
			return;
		}
		Host.Frame ();
	}

	static string Shown (Component c) {
		switch (c) {
		case tk2dSprite s: return " " + s.CurrentSprite.name;
		case SpriteRenderer s: return " " + s.sprite?.name;
		case Renderer r: return " " + r.material.color;
		case UISprite s: return " " + s.atlas?.name + "/" + s.spriteName + " " + s.color;
		case TextMesh t: return " " + t.text;
		case UIProgressBar p: return " " + p.value.ToString ("0.000");
		}
		return "";
	}

	static float F (string s) { return float.Parse (s); }

	static GameObject Find (string name) {
		GameObject g = GameObject.Find (name);
		if (!g)
			System.Console.WriteLine ("no " + name);
		return g;
	}

	static GameObject Make (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		var g = new GameObject (name);
		if (parent)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3 (x, y, z);
		return g;
	}

	static GameObject Prefab (string name) {
		GameObject g = Make (name);
		g.SetActive (false);
		return g;
	}

	static AudioClip Clip (string name) { return new AudioClip { name = name }; }

	static void Touch (dynamic touch, GameObject prefab) {
		touch.ball = prefab;
		touch.frontz = -2f;
		touch.backz = 2f;
	}

	static void Balls (bool shapes) {
		GameObject letter = Prefab ("letter");
		letter.AddComponent<TextMesh> ();
		letter.AddComponent<Renderer> ();
		letter.AddComponent<text_rand> ();
		GameObject ball = Prefab (shapes ? "shape" : "ball");
		ball.tag = "ball";
		ball.AddComponent<Renderer> ();
		ball.AddComponent<Collider> ();
		ball_action act = ball.AddComponent<ball_action> ();
		act.spark = new[] { Prefab ("spark") };
		act.text_object = letter;
		act.t_y = 3;
		GameObject touch = Make ("touch");
		if (shapes) {
			ball.AddComponent<shape_action> ();
			ball.AddComponent<AudioSource> ().clip = Clip ("boing");
			Touch (touch.AddComponent<touch_shape> (), ball);
		} else
			Touch (touch.AddComponent<touch_ball> (), ball);
	}

	static void Eggs () {
		var sheet = new tk2dSpriteCollectionData {
			spriteDefinitions = new[] { "", "e1", "e2", "e3" }.Concat (Enumerable.Range (1, 14).Select (i => "m" + i)).Concat (new[] { "break1", "break2" })
				.Select (n => new tk2dSpriteDefinition { name = n }).ToArray ()
		};
		string[] animals = { "cow", "pig", "duck" };
		GameObject animal = Prefab ("animal");
		animal.AddComponent<SpriteRenderer> ();
		animal.AddComponent<AudioSource> ();
		animto an = animal.AddComponent<animto> ();
		an.animal_list = animals.Select (n => new Sprite { name = n }).ToArray ();
		an.animal_sound = animals.Select (Clip).ToArray ();
		GameObject egg = Prefab ("egg");
		egg.tag = "ball";
		egg.AddComponent<Renderer> ();
		egg.AddComponent<Collider> ();
		egg.AddComponent<AudioSource> ().clip = Clip ("thud");
		egg.AddComponent<Animation> ();
		egg.AddComponent<tk2dSprite> ().Collection = sheet;
		egg_action e = egg.AddComponent<egg_action> ();
		e.egg_count = 3;
		e.spark = new[] { Prefab ("spark") };
		e.touch_sound = new[] { Clip ("touch1"), Clip ("touch2") };
		e.gen_obj = animal;
		tk2dSprite[] parts = new[] { "face", "b1", "b2" }.Select (n => Make (n, egg).AddComponent<tk2dSprite> ()).ToArray ();
		foreach (tk2dSprite s in parts)
			s.Collection = sheet;
		e.face = parts [0];
		e.b1 = parts [1];
		e.b2 = parts [2];
		Touch (Make ("touch").AddComponent<touch_egg> (), egg);
	}

	static UISprite Widget (string name, UIAtlas atlas, string spriteName, GameObject parent = null) {
		UISprite s = Make (name, parent).AddComponent<UISprite> ();
		s.atlas = atlas;
		s.spriteName = spriteName;
		return s;
	}

	static void Pizza () {
		var bases = new UIAtlas { name = "bases" };
		var items = new UIAtlas { name = "items" };
		UISprite pie = Widget ("pie", items, "plate"), inside = Widget ("pie_inside", bases, "circle_");
		UISprite insidex = Widget ("pie_insidex", bases, "circle_x"), sauce = Widget ("sauce", items, "sauce");
		foreach (string n in new[] { "circle", "square", "heart" }) {
			pizza_base_button b = Widget ("base_" + n, bases, n).gameObject.AddComponent<pizza_base_button> ();
			b.pie_obj = pie.gameObject;
			b.pie_inside_obj = inside.gameObject;
			b.pie_insidex_obj = insidex;
			b.t_name = n;
		}
		foreach (var (n, colour) in new[] { ("sauce_red", new Color (1, 0, 0, 1)), ("sauce_white", Color.white) }) {
			pizza_color_button b = Make (n).AddComponent<pizza_color_button> ();
			b.pie_color_obj = sauce;
			b.colorx = colour;
		}
		GameObject menu = Make ("menu", null, 0, -200);
		TweenPosition open = menu.AddComponent<TweenPosition> ();
		open.from = new Vector3 (0, -200, 0);
		open.PlayForward ();
		GameObject menu_tween = Make ("menu_tween");
		menu_tween.tag = "other_t";
		menu_tween.AddComponent<UIPlayTween> ().tweenTarget = menu;
		foreach (string n in new[] { "mushroom", "olive", "pepper" })
			Widget (n, items, n, menu).gameObject.AddComponent<pizza_item_select> ();
		Make ("pizza").AddComponent<pizza_touch_drag> ();

		GameObject bar = Make ("toolbar");
		TweenPosition slide = bar.AddComponent<TweenPosition> ();
		pizza_move_tool_bar move = bar.AddComponent<pizza_move_tool_bar> ();
		move.pos = Enumerable.Range (0, 7).Select (i => new Vector3 (-640 * i, 0, 0)).ToArray ();
		move.toolBar = bar;
		move.nextButton = Make ("next");
		move.nextButton.AddComponent<UIButton> ().onClick = move.move_forward;
		move.BackButton = Make ("back");
		move.BackButton.AddComponent<UIButton> ().onClick = move.move_backward;
		GameObject oven = Make ("oven");
		TweenRotation dial = oven.AddComponent<TweenRotation> ();
		dial.duration = 6;
		dial.to = new Vector3 (0, 0, -360);
		pizza_cook cook = oven.AddComponent<pizza_cook> ();
		cook.fire_obj = Make ("fire", oven);
		cook.fire_obj.SetActive (false);
		cook.bk_obj = Widget ("grid", items, "grid", oven).gameObject;
		cook.prog = Make ("progress", oven).AddComponent<UIProgressBar> ();
		cook.move = move;
		move.cook = cook;
		UISprite finished = Widget ("finished", items, "finished");
		finished.color = new Color (1, 1, 1, 0);
		move.twalpha = finished.gameObject.AddComponent<TweenAlpha> ();
		move.particelx = Make ("particles");
		move.particelx.SetActive (false);
		banner_timer ads = Make ("banner_timer").AddComponent<banner_timer> ();
		ads.load_obj = Make ("loading");
		ads.load_obj.SetActive (false);
		slide.onFinished = move.checktheend;
		dial.onFinished = move.enable_next;
		move.twalpha.onFinished = move.enable_paricel;
	}
}
