using UnityEngine;

public class rand_color : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	void OnGUI()
	{
		GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
		buttonStyle.fontSize = 20;

		if(GUI.Button(new Rect(10,10,200,60),"Change Color",buttonStyle)){
			// Reading material gives this renderer its own copy, so only this object changes
			// colour.
			gameObject.GetComponent<Renderer>().material.color = new Color(Random.value,Random.value,Random.value, 1.0f); 
		}
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
