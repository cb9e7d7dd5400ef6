/*
 * On click, copies this button's sprite atlas and shape name t_name onto the pie base sprite, then
 * sets the inside sprites to t_name with "_" and "_x" appended.
 */
using UnityEngine;

public class pizza_base_button : MonoBehaviour {
	public GameObject pie_obj;
	public GameObject pie_inside_obj;
	public UISprite  pie_insidex_obj;
	public string t_name="circle";
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){
		if (pie_obj) {
			UISprite bsprite=pie_obj.GetComponent<UISprite>();
			if(bsprite){
				UISprite lsprite=GetComponent<UISprite>();
				if(lsprite==null){
					Debug.Log("can not find local sprite object");
					return;
				}
				bsprite.atlas=lsprite.atlas;
				bsprite.spriteName=t_name;
			}else{
				Debug.Log("can not find cup tag sprite object");
			}
			// This runs even when the base has no UISprite, so with "circle" the inside sprites
			// still become "circle_" and "circle_x".
			pie_inside_obj.GetComponent<UISprite>().spriteName=t_name+"_";
			pie_insidex_obj.spriteName=t_name+"_x";
		}else{
			Debug.Log("can not find cup tag object");
		}
	}
}
