using UnityEngine;

public class shape_action : MonoBehaviour {

	// Use this for initialization
	AudioSource au;
	void Start () {
		au = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnCollisionEnter(Collision collision) {
		// Sound plays only on contact with wall-tagged objects. A missing AudioSource is skipped.
		if (collision.gameObject.tag == "wall") {
			Debug.Log ("Play sound");
			if (au) {
				au.Play ();
			}
		}
	}

}
