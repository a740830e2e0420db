/*
 * Loads one interstitial and one rewarded video through the Google Mobile Ads API when the object
 * starts, and shows either one on request only if it has finished loading. A finished rewarded
 * video adds its reward amount to the player's coins through UIManager.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class AdManager : MonoBehaviour {

	private RewardBasedVideoAd rewardBasedVideoAd;
	private InterstitialAd mInterstitial;
	public UIManager uiManager;

	// Use this for initialization
	void Start () {
		this.rewardBasedVideoAd = RewardBasedVideoAd.Instance;

		// The handlers are attached before the first LoadAd, so the reward from the first video is
		// not missed.
		this.rewardBasedVideoAd.OnAdRewarded += this.HandleOnAdRewarded;
		this.rewardBasedVideoAd.OnAdLoaded += this.HandleRewardBasedVideoLoaded;

		this.RequestInterstitial ();

		LoadRewardBasedAd (); // VIDEO

	}
	
	// Update is called once per frame
	void Update () {
	}

	public void getAd() {
		this.ShowRewardBasedAd ();
	}

	public void getInterstitial() {
		if (this.mInterstitial.IsLoaded ()) {
			this.mInterstitial.Show ();
		}
	}

	private void RequestInterstitial() {

		string admobAdKey1 = "<ADMOB_INTERSTITIAL_AD_UNIT_ID>";


		// Initialize an InterstitialAd.
		this.mInterstitial = new InterstitialAd(admobAdKey1);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		this.mInterstitial.LoadAd(request);
	}


	private void LoadRewardBasedAd(){
		string admobAdKey = "<ADMOB_REWARDED_AD_UNIT_ID>";
		this.rewardBasedVideoAd.LoadAd (new AdRequest.Builder ().Build (), admobAdKey);

	}

	private void ShowRewardBasedAd(){
		if (this.rewardBasedVideoAd.IsLoaded ()) {
			this.rewardBasedVideoAd.Show();
		}
	}

	public void HandleOnAdRewarded(object sender, Reward args)
	{
		// Amount is cast to int, which drops any fraction: a reward of 2.9 gives 2 coins.
		uiManager.increaseCoins ((int)args.Amount);
	}

	public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
	{
	}
}
