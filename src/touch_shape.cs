/*
 * Doubles game speed at start. Each click or touch casts a ray up to 20 units: ball-tagged hits
 * call ball_action.explode, and wall-tagged hits spawn the ball prefab under the pointer.
 */
using UnityEngine;

public class touch_shape : MonoBehaviour {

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
					// Distance from the camera for ScreenToWorldPoint; only its x and y are kept,
					// and depth comes from frontz to backz.
					mousePosition.z=6;
					Vector3 fpos= new Vector3 (Camera.main.ScreenToWorldPoint (mousePosition).x, Camera.main.ScreenToWorldPoint (mousePosition).y, Random.Range(frontz, backz));

					Instantiate(ball, fpos, Quaternion.identity); 
				}



			}


		}

	}
}
