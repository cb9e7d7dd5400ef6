// Google Mobile Ads stand-in: a plain stand-in with no network. Banners and interstitials load at once
// (an interstitial fails while the fill switch is off) and print what a player would see.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class AdSize { public static readonly AdSize SmartBanner = new AdSize (); }

	public enum AdPosition { Top, Bottom }

	public class AdFailedToLoadEventArgs : EventArgs { public string Message; }

	public class BannerView {
		readonly string unit;
		readonly AdPosition position;
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public BannerView (string unit, AdSize size, AdPosition position) {
			this.unit = unit;
			this.position = position;
		}
		public void LoadAd (AdRequest request) {
			Show ();
			OnAdLoaded?.Invoke (this, EventArgs.Empty);
		}
		public void Show () { Console.WriteLine ("banner " + unit + " " + position); }
		public void Hide () { Console.WriteLine ("banner hidden"); }
	}

	public class InterstitialAd {
		public static bool fill = true;
		readonly string unit;
		bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public InterstitialAd (string unit) { this.unit = unit; }
		public void LoadAd (AdRequest request) {
			loaded = fill;
			if (fill)
				OnAdLoaded?.Invoke (this, EventArgs.Empty);
			else
				OnAdFailedToLoad?.Invoke (this, new AdFailedToLoadEventArgs { Message = "no fill" });
		}
		public bool IsLoaded () { return loaded; }
		public void Show () {
			Console.WriteLine ("interstitial " + unit);
			OnAdOpening?.Invoke (this, EventArgs.Empty);
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}
		public void Destroy () { loaded = false; }
	}
}
