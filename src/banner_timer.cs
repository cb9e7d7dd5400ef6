using UnityEngine;

public class banner_timer : MonoBehaviour {

	public GameObject load_obj;

	void Start () {
		mod_admob.init_ads ();
		mod_admob.init_Fullads ();
		mod_admob.ShowBanner ();
	}

	public void showLoad (bool show) {
		load_obj.SetActive (show);
	}

	public void showAdmobFull () {
		mod_admob.ShowFullScreenNow ();
	}
}
