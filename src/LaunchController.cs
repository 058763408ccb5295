/*
 * Counts app launches in PlayerPrefs, then starts the Upsight, Vungle and Heyzap ad SDKs. On every
 * AdFrequency-th launch it shows a full-screen ad. The count it saves under NumberOfTimesPlayed is
 * the one AdInitializations compares with its threshold.
 */
using UnityEngine;

public class LaunchController : MonoBehaviour
{
	public string VungleDroidId;
	public string VungleAppleId;
	public string UpsightDroidAppToken;
	public string UpsightDroidAppSecret;
	public string UpsightAppledAppToken;
	public string UpsightAppleAppSecret;
	public int AdFrequency;
	
	public bool CompanyA;
	public bool CompanyB;
	public bool CompanyC;
	public bool CompanyD;
	
	int appOpens;
	string HeyzapID;

	// Use this for initialization
	void Start ()
	{
		appOpens = PlayerPrefs.GetInt("NumberOfTimesPlayed");
		// The count is incremented and saved before any SDK call; a missing key reads as 0, so the
		// first launch is stored as 1.
		appOpens += 1;
		
		PlayerPrefs.SetInt("NumberOfTimesPlayed", appOpens);
		
		PlayerPrefs.Save();
		
		// The flags are checked in order and the first true one wins. Only CompanyB, with CompanyA
		// off, selects a different publisher ID; every other case, including no flag set, uses the
		// same one.
		if (CompanyA == true)
		{
			HeyzapID = "HEYZAP_PUBLISHER_ID_1";
		}
		else if (CompanyB == true)
		{
			HeyzapID = "HEYZAP_PUBLISHER_ID_2";
		}
		else if (CompanyC == true)
		{
			HeyzapID = "HEYZAP_PUBLISHER_ID_1";
		}
		else if (CompanyD == true)
		{
			HeyzapID = "HEYZAP_PUBLISHER_ID_1";
		}
		else
		{
			HeyzapID = "HEYZAP_PUBLISHER_ID_1";
		}
	
		// The Droid token and secret are passed here; the Apple Upsight fields are not read in
		// this class.
		Upsight.init(UpsightDroidAppToken, UpsightDroidAppSecret); // Upsight
		
		Upsight.requestAppOpen();
		
		Vungle.init(VungleDroidId, VungleAppleId); // Vungle
		
		HeyzapAds.start(HeyzapID, HeyzapAds.FLAG_NO_OPTIONS); // Heyzap
	
		HZIncentivizedAd.fetch("default");
		HZVideoAd.fetch("default");

		// With AdFrequency 3, launches 3, 6 and 9 show an ad. With AdFrequency 0, the modulo
		// throws DivideByZeroException.
		if (appOpens % AdFrequency == 0)
		{
			if (HZVideoAd.isAvailable("default"))
			{
				HZVideoAd.show("default");
				HZVideoAd.fetch("default");
			}
			else
			{
				HZInterstitialAd.show("default");
			}
			
			Upsight.sendContentRequest("game_over_both", true, true, null);
		}
	}
	
	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus == false)
		{
			Upsight.requestAppOpen();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
