/*
 * Rotates interstitial ads among Unity Ads, AdColony and AdMob, kept as one scene-wide instance.
 * Start configures AdColony and preloads an AdMob interstitial. Each ShowInterstitialAd call picks
 * one network by readiness and by which network showed last, then reloads AdColony and AdMob ten
 * seconds later through LoadAds.
 */
using System.Collections;
using UnityEngine;
using AdColony;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour
{
	public static AdManager instance;
	/// <summary>
	/// Name of the network shown last; it keeps Unity Ads and AdColony from showing twice in a row.
	/// </summary>
	private string lastShow;
	private AdColony.InterstitialAd _ad;
	private GoogleMobileAds.Api.InterstitialAd interstitial;

	private string adColony_AppID = "ADCOLONY_APP_ID";
	private string adColony_ZoneID = "ADCOLONY_ZONE_ID";
	private string adUnitId = "ADMOB_AD_UNIT_ID";

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		InitializeAds ();
	}

	private void InitializeAds()
	{
		// Inicia o AdColony e adiciona o evento que guarda o anúncio recebido.
		AdColony.Ads.Configure(adColony_AppID, null, new string[]{ adColony_ZoneID });

		// No AdColony request is made here, so _ad stays null until LoadAds first runs.
		AdColony.Ads.OnRequestInterstitial += (ad) => {
			_ad = ad;
		};

		// Cria o AdMob
		this.interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);

		// Faz a requisição default
		AdRequest request = new AdRequest.Builder().Build();
		this.interstitial.LoadAd(request);
	}

	private void LoadAds()
	{
		// Faz Requisicoes
		AdColony.Ads.RequestInterstitialAd(adColony_ZoneID, null);

		// Cria o AdMob
		this.interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);

		// Faz a requisição default
		AdRequest request = new AdRequest.Builder().Build();
		this.interstitial.LoadAd(request);
	}

	IEnumerator ReloadAds()
	{
		yield return new WaitForSeconds(10f);
		LoadAds();
	}

	public void ShowInterstitialAd()
	{
		// Tried in order: Unity Ads, AdColony, then AdMob, which has no repeat check. Example:
		// after a Unity Ads show, with Unity Ads ready again and an AdColony ad stored, AdColony
		// plays.
		if (UnityEngine.Advertisements.Advertisement.IsReady () && lastShow != "UnityAds") {
			lastShow = "UnityAds";
			UnityEngine.Advertisements.Advertisement.Show ();
		} else if (_ad != null && lastShow != "AdColony") {
			lastShow = "AdColony";
			AdColony.Ads.ShowAd(_ad);
		} else if (this.interstitial.IsLoaded()) {
			lastShow = "AdMob";
			this.interstitial.Show ();
		}

		// Runs even when no network was ready.
		StartCoroutine ("ReloadAds");
	}
}
