/*
 * Picks a random egg sprite and face at start. Each explode call lowers egg_life and cracks b1,
 * then b2, with a spark, the animation, a new face and a touch sound. When egg_life is one or
 * less, explode spawns gen_obj in its place and removes the egg. The egg is also removed after it
 * has been seen and has left view, and it plays its own sound on hitting a wall-tagged object.
 */
using UnityEngine;

public class egg_action : MonoBehaviour {

	// Use this for initialization

	public GameObject[] spark;
	public AudioClip[] touch_sound;
	AudioSource au;
	public GameObject gen_obj;
	public tk2dSprite face;
	public tk2dSprite b1;
	public tk2dSprite b2;
	public int face_count = 14;
	public int egg_count = 1;
	public int egg_life = 3;
	tk2dSprite egg;
	Animation anim;

	bool seen;
	void Start () {

		au = GetComponent<AudioSource> ();
		anim = GetComponent<Animation>();
		egg = GetComponent<tk2dSprite> ();
		if (egg) {
			// Integer Random.Range excludes the upper bound, so this yields e1 to e{egg_count};
			// with egg_count 1 it is always e1.
			egg.SetSprite ("e" + Random.Range (1, egg_count + 1).ToString ());
			Debug.Log ("set egg " + egg.CurrentSprite.name);
		}
		if (face) {
			string named = "m" + Random.Range (1, face_count + 1).ToString ();
			face.SetSprite (named);
		} else {
			Debug.Log ("face null");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (GetComponent<Renderer> ().isVisible) {
			seen = true;
		}
		if (seen && !GetComponent<Renderer>().isVisible) {
			Destroy (gameObject);
		}
	}

	public void explode(){
		// With egg_life 3, the first call drops it to 2 and cracks b1, the second drops it to 1
		// and cracks b2, and the third spawns gen_obj.
		if (egg_life <= 1) {
			Instantiate (gen_obj, transform.position, Quaternion.identity);
			Destroy (gameObject);
			return;
		} else {
			egg_life--;
			// Random.Range(1, 3) gives break1 or break2.
			if (egg_life == 2)
				b1.SetSprite ("break" + Random.Range (1, 3).ToString ());
			else
				b2.SetSprite ("break" + Random.Range (1, 3).ToString ());
		}
		if (spark.Length > 0) {
			Instantiate (spark [Random.Range (0, spark.Length)], transform.position, Quaternion.identity);
		}
		if (anim) {
			anim.Play ();
		}
		if (face) {
			// Same naming as in Start: m1 to m{face_count}.
			string named = "m" + Random.Range (1, face_count + 1).ToString ();
			Debug.Log ("set face1 " + face.spriteId);
			face.SetSprite (named);
			Debug.Log ("set face " + face.CurrentSprite.name);
		} else {
			Debug.Log ("face null");
		}

		if(touch_sound.Length>0)
			AudioSource.PlayClipAtPoint(touch_sound[Random.Range(0,touch_sound.Length)], transform.position);
	}

	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "wall" && au) {
			au.Play ();
		}
	}

}
