/*
 * Shows the next capital letter in sequence in a random colour, plays the Resources clip named
 * after that letter, and removes itself after one second.
 */
using UnityEngine;

public class text_rand : MonoBehaviour {

	// Use this for initialization
	static int start_int = 0;
	string alphabet = "A";
	void Start () {
		// start_int is static and shared by every instance, so letters advance across spawns and
		// wrap after Z.
		if (start_int >= 26) {
			start_int = 0;
		}
		// For example, start_int 2 gives 67, which is "C".
		alphabet = ((char)(65 + start_int++)).ToString();

		AudioSource a = gameObject.AddComponent<AudioSource> ();
		gameObject.GetComponent<Renderer>().material.color = new Color(Random.value,Random.value,Random.value, 1.0f); 
		a.clip = Resources.Load (alphabet) as AudioClip;
		a.Play ();
		GetComponent<TextMesh> ().text = alphabet;
		Destroy (gameObject, 1.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
