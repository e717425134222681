// Stand-in for the AdmobAd plug-in (an ad service, not rebuilt): loading marks an interstitial
// loaded, showing the loaded one reports it to the host. It never reaches a network.
public class AdmobAd
{
	static readonly AdmobAd instance = new AdmobAd();

	bool loaded;

	public static AdmobAd Instance()
	{
		return instance;
	}

	public void LoadInterstitialAd(bool autoShow)
	{
		loaded = true;
		if (autoShow)
			ShowInterstitialAd();
	}

	public void ShowInterstitialAd()
	{
		if (loaded)
			UnityEngine.Player.Report("ad shown");
	}
}
