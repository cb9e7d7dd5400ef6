/*
 * Doubles game speed at start. On each click or touch it casts a ray up to 320 units: ball-tagged
 * hits call egg_action.explode, and wall-tagged hits spawn the ball prefab under the pointer.
 */
using UnityEngine;

public class touch_egg : MonoBehaviour {

	// Use this for initialization
	public GameObject ball;
	public float leftx;
	public float rightx;
	public float frontz;
	public float backz;

	void Start () {
		// Game time, and so physics motion, runs at twice real speed.
		Time.timeScale = 2.0f; 
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
			
		{

			RaycastHit hit; 

			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 320))
			{
				Debug.Log(hit.transform.name);
				if(hit.collider.gameObject.tag=="ball")
				{   
					Debug.Log("HIT ball");
					// Ball-tagged objects here are expected to carry egg_action.
					hit.collider.gameObject.GetComponent <egg_action> ().explode ();
				}
				if(hit.collider.gameObject.tag=="wall")
				{
					Debug.Log("HIT wall");
					Vector3 mousePosition = Input.mousePosition;
					// Fixes the distance from the camera, so the pointer's x and y map onto one
					// plane; depth is then random between frontz and backz.
					mousePosition.z=6;
					Vector3 fpos= new Vector3 (Camera.main.ScreenToWorldPoint (mousePosition).x, Camera.main.ScreenToWorldPoint (mousePosition).y, Random.Range(frontz, backz));

					Instantiate(ball, fpos, Quaternion.identity); 
				}

			}


		}

	}
}
