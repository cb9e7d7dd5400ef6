/*
 * Each frame it points world gravity along the device's tilt in the x-y plane. On a click or touch
 * it casts a ray up to 20 units. A ball-tagged hit explodes that ball, and a wall-tagged hit
 * spawns a new ball under the pointer.
 */
using UnityEngine;

public class touch_ball : MonoBehaviour {

	// Use this for initialization
	public GameObject ball;
	public float leftx;
	public float rightx;
	public float frontz;
	public float backz;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 dir = Input.acceleration;
		// Normalising keeps gravity at 9.8 whatever the tilt strength; z is then dropped.
		dir = dir.normalized; // m/s/s
		Physics.gravity = 9.8f*new Vector3(dir.x, dir.y, 0); // units/s/s


		if (Input.GetMouseButtonDown(0))
			
		{

			RaycastHit hit; 
		
		
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 20))
			{
				Debug.Log(hit.transform.name);
				if(hit.collider.gameObject.tag=="ball")
				{   	 
					hit.collider.gameObject.GetComponent <ball_action> ().explode ();
				}
				if(hit.collider.gameObject.tag=="wall")
				{
					Vector3 mousePosition = Input.mousePosition;
					// z is the distance from the camera used by ScreenToWorldPoint; the ball's own
					// depth is then random between frontz and backz.
					mousePosition.z=6;
					Vector3 fpos= new Vector3 (Camera.main.ScreenToWorldPoint (mousePosition).x, Camera.main.ScreenToWorldPoint (mousePosition).y, Random.Range(frontz, backz));

					Instantiate(ball, fpos, Quaternion.identity); 
				}



			}


		}

	}
}
