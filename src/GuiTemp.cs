/*
 * Draws an immediate-mode menu UI. Inspector flags choose its sections (Menu, Score, GameOver,
 * Credits, Settings), and a set of shared navigation buttons is drawn in every scene. Start sizes
 * the layout from the screen, requests ad content and writes settings flags to PlayerPrefs. OnGUI
 * reads PlayerPrefs keys on each GUI event and routes clicks either to delayed scene loads through
 * MyDelay or to ad calls that fall back from one provider to the next. The imgs array is indexed
 * by position, up to 17, so its order in the inspector decides which texture each button shows.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class GuiTemp : MonoBehaviour {
	public Texture[] imgs;
	
	bool UnityPro;
	public bool Menu;
	public bool Score;
	public bool Credits;
	public bool Settings;
	public bool LevelSelect;
	public bool GameOver;
	public bool Store;
	public AudioClip ButtonClicked;
	public AudioClip FailSound;
	
	public GUIStyle GoldStyle;
	public GUIStyle SliderStyle;
	public int GoldSize;
	public int SliderSize;
	public int LoadingSize;
	
	public float sensitivitySlider;
	
	public string ProjectLeader;
	public string Designer;
	public string Programmer;
	public string SpecialThanks;
	
	int goldAmount;
	
	/// <summary>
	/// Start captures the screen size once; later resolution changes are not picked up.
	/// </summary>
	float marg_x;
    float marg_y;
 
    float pos_x; 
    float pos_y;
	
	int width_x;
    int height_y;
    
    Rect defaultRect;
	
	bool isLoading;
	
	GameObject LevelLoader;

	// Use this for initialization 
	void Start () {
		// Margins are 1% of the width and 1/80 of the height, and pos_x, a tenth of the width, is
		// the button unit. On a 1920x1080 screen this gives marg_x 19.2, marg_y 13.5, pos_x 192
		// and pos_y 135.
		marg_x = Screen.width / 100f;
		marg_y = Screen.height / 80f;
		pos_x = Screen.width / 10f;
		pos_y = Screen.height / 8f;
		width_x = Screen.width;
		height_y = Screen.height;
		
		// UnityPro is set only here, so the LoadingObject path and the full-screen loading texture
		// are the branches taken below.
		UnityPro = true;
		
		Upsight.requestAppOpen();
		HZIncentivizedAd.fetch("default");
		HZVideoAd.fetch("default");
		
		// These are integer divisions by the inspector sizes; a size of 0 throws
		// DivideByZeroException.
		SliderStyle.fontSize = width_x / SliderSize;
		GoldStyle.fontSize = width_x / GoldSize;
		
		sensitivitySlider = PlayerPrefs.GetFloat("Sensitivity");
		
		// Stored as 1 or 0 under Pro. A second copy is written under UnityPro below, and
		// LevelButton reads that copy to pick its loading path.
		int tempBool = Convert.ToInt32(UnityPro); // value for controller
        PlayerPrefs.SetInt("Pro", (int)tempBool);

		// A missing Sensitivity key reads as 0; the slider starts at the default 3, which is stored.
		if (sensitivitySlider == 0)
		{
			sensitivitySlider = 3;
			PlayerPrefs.SetFloat("Sensitivity", 3);
		}
		
		isLoading = false;
		
		// The Score section and LevelButton send LoadNextLevel to this object, so a scene that
		// uses them needs an object with this name.
		LevelLoader = GameObject.Find("LoadingObject");
		
		if (UnityPro == true)
	    {
	        PlayerPrefs.SetInt("UnityPro",	1);	
		}
		else
		{
			PlayerPrefs.SetInt("UnityPro",	0);
		}
	}
	
	void Awake ()
	{
	}
	
	
	void OnApplicationPause(bool pauseStatus)
	{
		// Resuming from pause (pauseStatus false) is reported to Upsight as another app open.
		if (pauseStatus == false)
		{
			Upsight.requestAppOpen();
		}
	}

	// Update is called once per frame
	void Update ()
	{
		
		// Only on Android: releasing the back button returns to Menu at once, without the
		// click-sound delay.
		if(Application.platform == RuntimePlatform.Android && Input.GetKeyUp (KeyCode.Escape))
        {
            Application.LoadLevel("Menu");
        }
	}
	
	void OnGUI() {
		GUI.depth = 2;
	    GUI.backgroundColor = new Color(0, 0, 0, 0); // transparent
	    
	    goldAmount = PlayerPrefs.GetInt("Currency");
	    
	    // Rects are x, y, width and height measured from the top left; this one is a pos_x square
	    // just inside the top left corner.
	    if (GUI.Button (new Rect (marg_x, marg_y, pos_x, pos_x), imgs[2])  )
	    {	
			StartCoroutine( MyDelay("Settings", ButtonClicked) );
	    }
		
		// Bottom-row buttons sit one margin above the bottom edge at y = height_y - marg_y -
		// pos_x. On 1920x1080 that is 1080 - 13.5 - 192 = 874.5.
		if (GUI.Button (new Rect (marg_x + marg_x + pos_x, height_y - marg_y - pos_x, pos_x * 3, pos_x), imgs[5])  )
	    {	
	        audio.clip = ButtonClicked;
			audio.Play();
			
			// Tries a Heyzap video first, then Vungle, then a Heyzap interstitial. Each shown
			// Heyzap ad is followed by a video fetch so that a later video can load.
			if (HZVideoAd.isAvailable("default"))
			{
				HZVideoAd.show("default");
				HZVideoAd.fetch("default");
			}
			else if (Vungle.isAdvertAvailable())
			{
				Vungle.displayAdvert(true);
			}
			else
			{
				HZInterstitialAd.show("default");
				HZVideoAd.fetch("default");
			}
	    }
	    
	    if (GUI.Button (new Rect(width_x - marg_x - pos_x - pos_x * 3, height_y - marg_y - pos_x, pos_x * 3, pos_x), imgs[6]) )
	    {	
			audio.clip = ButtonClicked;
			audio.Play();
			
			if (HZVideoAd.isAvailable("default"))
			{
				HZVideoAd.show("default");
				HZVideoAd.fetch("default");
			}
			else if (Vungle.isAdvertAvailable())
			{
				Vungle.displayAdvert(true);
			}
			
			// The more-games content request is sent on every click, whether or not an ad was
			// shown.
			Upsight.sendContentRequest("more_games_placement", true, true, null);
	    }
	    
	    if (GUI.Button (new Rect (marg_x, height_y - marg_y - pos_x, pos_x, pos_x), imgs[8]) )
	    {	
			StartCoroutine( MyDelay("Menu", ButtonClicked) );
	    }
	    
	    if (GUI.Button (new Rect (width_x - pos_x - marg_x, height_y - marg_y - pos_x, pos_x, pos_x), imgs[9]) )
	    {	
			StartCoroutine( MyDelay("LevelSelect", ButtonClicked) );
	    }
	    
	    if (Menu == true)
	    {
		    // This button is larger than the bottom row and centered: it starts at three pos_x
		    // units and spans four.
		    if (GUI.Button (new Rect (pos_x * 3, pos_y * 2.8f, pos_x*4, pos_x*2), imgs[1]) )
		    {
				StartCoroutine( MyDelay("LevelSelect", ButtonClicked) );
		    }

		    
		    if (GUI.Button (new Rect (pos_x * 3, pos_y * 5f, pos_x*4, pos_y * 2), imgs[16]) )
		    {
		        audio.clip = ButtonClicked;
				audio.Play();
				
				// In this section Vungle is tried before the Heyzap video, the reverse of the
				// bottom-bar buttons.
				if (Vungle.isAdvertAvailable())
				{
					Vungle.displayAdvert(true);
				}
				else if (HZVideoAd.isAvailable("default"))
				{
					HZVideoAd.show("default");
					HZVideoAd.fetch("default");
				}
				else
				{
					HZInterstitialAd.show("default");
					HZVideoAd.fetch("default");
				}
		    }
		    
		    if (GUI.Button (new Rect (marg_x, height_y - marg_y * 2 - pos_y*2.5f, pos_x, pos_y), imgs[4]) )
		    {
				StartCoroutine( MyDelay("Credits", ButtonClicked) );
		    }
	    }
	    
	    if (Score == true)
	    {
			GUI.Label (new Rect (pos_x * 2, pos_y * 2.7f, pos_x * 6, pos_x*1.5f), imgs[10]);
			// A missing Killed or NextLevel key reads as 0, which shows 0 kills and loads the
			// scene named Level0.
			int enemyNum = PlayerPrefs.GetInt("Killed");
			string enemies = "You Killed " + enemyNum.ToString() + " Enemies";
			GUI.Label (new Rect (pos_x * 2.3f, pos_y * 4.9f, pos_x * 6, pos_x), enemies, SliderStyle);
			
			if (GUI.Button (new Rect (marg_x + marg_x + pos_x, height_y - marg_y - pos_x * 1.9f, pos_x * 3, pos_x), imgs[13]) )
		    {
				// Setting isLoading makes the overlay at the end of OnGUI draw on later events
				// until the scene changes.
				isLoading = true;
				audio.PlayOneShot(ButtonClicked);
				
				string levelStr = "Level" + PlayerPrefs.GetInt("NextLevel").ToString();
				
				if (UnityPro == true)
				{
					// The level name goes to the LoadingObject's LoadNextLevel receiver instead of
					// loading the scene directly.
					LevelLoader.SendMessage("LoadNextLevel", levelStr);
				}
				
				if (UnityPro == false)
				{
					Application.LoadLevel(levelStr);
				}
		    }
			
			if (GUI.Button (new Rect(width_x - marg_x - pos_x - pos_x * 3, height_y - marg_y - pos_x *1.9f, pos_x * 3, pos_x), imgs[14]) )
			{	
				StartCoroutine( MyDelay("Store", ButtonClicked) );
			}
			
	    }
	    
	    if (GameOver == true)
	    {
			GUI.Label (new Rect (pos_x * 2, pos_y * 2.7f, pos_x * 6, pos_x*2), imgs[12]);
			
			// This runs inside OnGUI, so the ad chain and the content request below run on each
			// GUI event while GameOver is set, not once per visit.
			if (Vungle.isAdvertAvailable())
			{
				Vungle.displayAdvert(true);
			}
			else if (HZVideoAd.isAvailable("default"))
			{
				HZVideoAd.show("default");
				HZVideoAd.fetch("default");
			}
			else
			{
				HZInterstitialAd.show("default");
				HZVideoAd.fetch("default");
			}
			
			Upsight.sendContentRequest("game_over_both", true, true, null);
			
			if (GUI.Button (new Rect (marg_x + marg_x + pos_x, height_y - marg_y - pos_x * 1.9f, pos_x * 3, pos_x), imgs[15]) )
		    {
				// Retry reloads the scene whose name is stored under CurrentLevel.
				string CurrentLevel = PlayerPrefs.GetString("CurrentLevel");
				Application.LoadLevel(CurrentLevel);
		    }
			
			if (GUI.Button (new Rect(width_x - marg_x - pos_x - pos_x * 3, height_y - marg_y - pos_x *1.9f, pos_x * 3, pos_x), imgs[14]) )
			{
				StartCoroutine( MyDelay("Store", ButtonClicked) );
			}
			
	    }
	    
	    if (Credits == true)
	    {
			// Overrides the font size set in Start while Credits is shown; for example, 1920 / 40
			// = 48.
			SliderStyle.fontSize = width_x / 40; // fit all text on screen
			
			GUI.Label (new Rect (pos_x*3, pos_y*2.75f, pos_x*3.5f, pos_y * 1.3f), "Special Thanks to:", SliderStyle);
			GUI.Label (new Rect (pos_x*0.5f, pos_y*3.25f, pos_x*3.5f, pos_y * 1.3f), "Project Manager " + ProjectLeader, SliderStyle);
			GUI.Label (new Rect (pos_x*0.5f, pos_y*3.75f, pos_x*3.5f, pos_y * 1.3f), "Designer " + Designer, SliderStyle);
			GUI.Label (new Rect (pos_x*0.5f, pos_y*4.25f, pos_x*3.5f, pos_y * 1.3f), "Programmer " + Programmer, SliderStyle);
			GUI.Label (new Rect (pos_x*0.5f, pos_y*4.75f, pos_x*3.5f, pos_y * 1.3f), SpecialThanks, SliderStyle);
			
			// As in GameOver, this ad chain runs on each GUI event while Credits is set.
			if (Vungle.isAdvertAvailable())
			{
				Vungle.displayAdvert(true);
			}
			else if (HZVideoAd.isAvailable("default"))
			{
				HZVideoAd.show("default");
				HZVideoAd.fetch("default");
			}
			else
			{
				HZInterstitialAd.show("default");
				HZVideoAd.fetch("default");
			}
	    }

	    if (Settings == true)
	    {
	        Rect label = new Rect(pos_x*3.25f,pos_y * 5f,pos_x * 3.5f,pos_y * 1.3f);
	        Rect slider = new Rect(pos_x*3.25f,pos_y * 6f,pos_x * 3.5f,pos_y * 1.3f);
	        
	        GUI.backgroundColor = new Color(0, 200, 200, 255);
	        // The slider keeps its value within 1 to 10. The value is written and saved on each
	        // GUI event, so the stored Sensitivity follows the slider as it moves.
	        sensitivitySlider = GUI.HorizontalSlider(slider, sensitivitySlider, 1, 10);
	        
	        PlayerPrefs.SetFloat("Sensitivity", sensitivitySlider);
	        
	        GUI.backgroundColor = new Color(0, 0, 0, 0);
	        
	        // The cast truncates, so 3.9 is shown as 3.
	        int speedInt = (int)sensitivitySlider;
	        GUI.Label(label, "Sensitivity  " + speedInt, SliderStyle);
	        
	        PlayerPrefs.Save();
	    }

	    if (LevelSelect == true)
	    {
			
	    }
	    
	    if (Store == true)
	    {
			
		}
        
        // A wide banner button at the top returns to Menu in every scene.
        if (GUI.Button (new Rect (pos_x, marg_y, pos_x *8, pos_x * 2), imgs[0]) )
        {
			StartCoroutine( MyDelay("Menu", ButtonClicked) );
        }

		// Drawn last, so the overlay appears over everything drawn earlier in the same pass.
		if (isLoading == true)
		{
			if (UnityPro == true)
			{
				// The texture is fitted inside the full screen at a fixed 1.79 aspect ratio
				// instead of its own.
				GUI.DrawTexture(new Rect(0, 0 , Screen.width, Screen.height), imgs[17] ,ScaleMode.ScaleToFit,true,1.79f);
			}
			
			if (UnityPro == false)
			{
				GUI.Label (new Rect (pos_x * 2, pos_y * 2.7f, pos_x * 6, pos_x*1.5f), imgs[11]);
			}
		}
		

	}
	
	
	/// <summary>
	/// Plays the clip, waits 80% of its length, then loads the scene, so most of the click sound is
	/// heard before the switch; a 0.5 s clip waits 0.4 s.
	/// </summary>
	IEnumerator MyDelay(string levelName, AudioClip audioVar) {
		audio.clip = audioVar;
		audio.Play();

		yield return new WaitForSeconds(audio.clip.length * 0.8f);
		Application.LoadLevel(levelName);
	}

}
