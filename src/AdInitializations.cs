/*
 * Loads ad network IDs and keys from PlayerPrefs when the object starts, and looks up ad scene
 * objects by name once the stored launch count reaches a threshold. Inspector flags choose which
 * objects are looked up. Each frame it quits the application when Escape is pressed. The launch
 * count it reads under NumberOfTimesPlayed is the one that LaunchController increments.
 */
using UnityEngine;

public class AdInitializations : MonoBehaviour
{
	private string ChartDroidId;
	private string ChartDroidSignature;
	private string ChartAppleId;
	private string ChartAppleSignature;
	
	private string VungleDroidId;
	private string VungleAppleId;
	
	private string TapDroidAppId;
	private string TapDroidAppSecret;
	private string TapDroidCurrency;
	
	private string TapAppleAppId;
	private string TapAppleAppSecret;
	private string TapAppleCurrency;
	
	public bool ShowInterstitial;
	public bool ShowMoreGames;
	public bool ShowVungleVideo;
	public int NumGameLaunchesBeforeAdsShown;

	// Use this for initialization
	void Start ()
	{
		// Each read passes the field itself as the default, so a missing key keeps whatever value
		// the field already holds.
		ChartDroidId = PlayerPrefs.GetString("ChartDroidId", ChartDroidId);
       	ChartDroidSignature = PlayerPrefs.GetString("ChartDroidSignature", ChartDroidSignature);
       	ChartAppleId = PlayerPrefs.GetString("ChartAppleId", ChartAppleId);
       	ChartAppleSignature = PlayerPrefs.GetString("ChartAppleSignature", ChartAppleSignature);
	   
	    VungleDroidId = PlayerPrefs.GetString("VungleDroidId", VungleDroidId);
        VungleAppleId = PlayerPrefs.GetString("VungleAppleId", VungleAppleId);
		
		TapDroidAppId = PlayerPrefs.GetString("TapDroidAppId", TapDroidAppId);
        TapDroidAppSecret = PlayerPrefs.GetString("TapDroidAppSecret", TapDroidAppSecret);
        TapDroidCurrency = PlayerPrefs.GetString("TapDroidCurrency", TapDroidCurrency);
		
		TapAppleAppId = PlayerPrefs.GetString("TapAppleAppId", TapAppleAppId);
        TapAppleAppSecret = PlayerPrefs.GetString("TapAppleAppSecret", TapAppleAppSecret);
        TapAppleCurrency = PlayerPrefs.GetString("TapAppleCurrency", TapAppleCurrency);
		
		// A missing key reads as 0. With a threshold of 0 the branch is taken on every start. With
		// a threshold of 3 it is taken once the stored count is 3 or more.
		if (PlayerPrefs.GetInt("NumberOfTimesPlayed") >= NumGameLaunchesBeforeAdsShown)
		{
			
			if (ShowInterstitial == true)
			{       
	        	GameObject Interstitial = GameObject.Find("FreeGameObject");
			}
			
			if (ShowMoreGames == true)
			{
		        GameObject MoreGames = GameObject.Find("MoreGameObject");
			}
			
			if (ShowVungleVideo == true)
			{
				
			}
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
		// On Android, Escape is also raised by the back button, so back exits the app while this
		// object exists.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
