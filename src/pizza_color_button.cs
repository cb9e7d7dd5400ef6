using UnityEngine;

public class pizza_color_button : MonoBehaviour {
	
	public UISprite pie_color_obj;
	public Color colorx;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick(){
		if (pie_color_obj) {
			// Tints the sauce sprite and leaves its sprite name unchanged.
			pie_color_obj.color=colorx;
		}else{
			Debug.Log("can not find cup tag object");
		}
	}
}
