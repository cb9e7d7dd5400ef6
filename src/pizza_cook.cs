/*
 * Runs the cooking step: start_cook plays the rotation tween, shows the fire, hides the
 * background, clears the dragged topping and lets Update fill the progress bar; stop_cook reverses
 * this.
 */
using UnityEngine;

public class pizza_cook : MonoBehaviour {

	public GameObject fire_obj;
	private TweenRotation twr;
	public GameObject bk_obj;
	public UIProgressBar prog;
	
	public pizza_move_tool_bar move;
	public bool isAdd=false;
	// Use this for initialization
	void Start () {
		twr=GetComponent<TweenRotation>();
	}
	
	// Update is called once per frame
	void Update () {
		if (isAdd && prog.value < 1) {
			// At 0.003 per frame the bar needs about 334 frames, and only an exact value of 1
			// advances the toolbar.
			prog.value+=0.003f;
			if(prog.value==1){
				isAdd=false;
				move.move_forward();
			}
		}
	}
	
	public void start_cook(){
		twr.ResetToBeginning();
		twr.PlayForward();
		fire_obj.SetActive(true);
		bk_obj.SetActive(false);
		prog.value=0;
		
		pizza_touch_drag.atlas=null;
		pizza_touch_drag.sprstr=null;
		isAdd=true;
	}
	
	public void stop_cook(){
		twr.PlayReverse();
		fire_obj.SetActive(false);
		bk_obj.SetActive(true);
		UISprite msprite=bk_obj.GetComponent<UISprite>();
		// Integer Random.Range excludes its upper bound, giving grid1 to grid4.
		msprite.spriteName="grid"+Random.Range(1,5);
		isAdd=false;
	}
}
