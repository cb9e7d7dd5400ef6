/*
 * Steps the toolbar through the positions in pos by tweening to a neighbouring entry. Moving
 * forward to index 4 hides navigation and starts cooking, and index 5 stops it. pizza_cook calls
 * move_forward when its bar fills.
 */
using UnityEngine;

public class pizza_move_tool_bar : MonoBehaviour {
	public int current_pos=0;
	public Vector3[] pos;
	public GameObject toolBar;
	public TweenAlpha twalpha;
	
	public GameObject particelx;
	
	private TweenPosition tp;
	
	public GameObject nextButton;
	public GameObject BackButton;
	public UISprite ice_sprite;
	public pizza_cook cook;
	// Use this for initialization
	void Start () {
		toolBar.transform.localPosition=pos[current_pos];
		tp=toolBar.GetComponent<TweenPosition>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void move_forward(){
		if (current_pos < pos.Length - 1){
			// Post-increment makes the tween start at the old index while the target uses the new
			// one, e.g. 3 to 4.
			tp.from=pos[current_pos++];
			tp.to=pos[current_pos];
			tp.ResetToBeginning();
			tp.Play();
			if(current_pos==4 ){
					nextButton.SetActive(false);
					BackButton.SetActive(false);
					cook.start_cook();
				}
			if(current_pos==5)
			{
					nextButton.SetActive(false);
					BackButton.SetActive(false);
					cook.stop_cook();
				}
		}
		else{
			// Already at the last entry, so nothing is tweened.
			current_pos=pos.Length - 1;return;
		}
	}
	
	public void move_backward(){
		if (current_pos < 1){
			current_pos=0;return;
		}
		
		// Same post-decrement pattern as move_forward.
		tp.from=pos[current_pos--];
		tp.to=pos[current_pos];
		tp.ResetToBeginning();
		tp.Play();
	}
	
	public void checktheend(){
		// The fade and the ad happen only at the final position.
		if (current_pos == pos.Length - 1){
			pizza_touch_drag.atlas=null;
			twalpha.ResetToBeginning();
			twalpha.Play();
			
			dradefen_ads_lib.ads_init.ShowRandAds();
		}
	}
	
	public void enable_paricel(){
		particelx.SetActive(true);
	}
	
	public void enable_next(){
		nextButton.SetActive(true);
	}
}
