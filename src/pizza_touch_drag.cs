using UnityEngine;

public class pizza_touch_drag : MonoBehaviour {

	public static UIAtlas atlas;
	public static string sprstr;

	void OnClick () {
		if (atlas) {
			GameObject item = new GameObject (sprstr);
			item.transform.parent = transform;
			item.transform.position = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			UISprite sp = item.AddComponent<UISprite> ();
			sp.atlas = atlas;
			sp.spriteName = sprstr;
		}
	}
}
