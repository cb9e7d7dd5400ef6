using UnityEngine;

namespace dradefen_ads_lib {
	public class ads_init {

		static banner_timer timer () {
			return GameObject.Find ("banner_timer").GetComponent<banner_timer> ();
		}

		public static void ShowRandAds () {
			timer ().showLoad (true);
			mod_admob.ShowFullScreen ();
		}

		public static void fail_call_back () {
			timer ().showLoad (false);
		}
	}
}
