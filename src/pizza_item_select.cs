using UnityEngine;

public class pizza_item_select : MonoBehaviour {

	public string t_name="other_t";
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick(){
		UISprite sp=GetComponent<UISprite>();
		// Stores the tapped topping in the static fields read by pizza_touch_drag.
		pizza_touch_drag.atlas=sp.atlas;
		pizza_touch_drag.sprstr=sp.spriteName;
		// An object tagged t_name must exist, or the next line throws. Play(false) runs the tween
		// in reverse.
		GameObject t_obj=GameObject.FindWithTag(t_name);
		UIPlayTween twn=t_obj.GetComponent<UIPlayTween>();
		twn.Play(false);
		
	}
}
