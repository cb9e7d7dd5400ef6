/*
 * Gives a ball a random colour and removes it once it has been on screen and then left view;
 * explode spawns a random spark and a text object at a fixed point, then removes the ball.
 */
using UnityEngine;

public class ball_action : MonoBehaviour {

	// Use this for initialization
	public GameObject text_object;
	public float t_x;
	public float t_y;
	public float t_z;
	public GameObject[] spark;
	/// <summary>
	/// Stays false until the first visible frame, so a ball spawned off screen is not removed at
	/// once.
	/// </summary>
	bool seen;
	void Start () {
		gameObject.GetComponent<Renderer>().material.color = new Color(Random.value,Random.value,Random.value, 1.0f); 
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
	
		if (spark.Length > 0) {
			Instantiate(spark[Random.Range(0, spark.Length)], transform.position, Quaternion.identity);
			// The text is spawned only when spark has entries.
			Instantiate(text_object, new Vector3(t_x, t_y, t_z), Quaternion.identity); 
		}
		Destroy (gameObject);
	}

}
