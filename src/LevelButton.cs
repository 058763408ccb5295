/*
 * Makes a clickable world object load a level, named by LevelToLoad or, when that is empty, by the
 * object's own name. The UnityPro flag saved by GuiTemp chooses between loading the scene directly
 * and sending LoadNextLevel to the LoadingObject.
 */
using UnityEngine;

public class LevelButton : MonoBehaviour
{
	public string LevelToLoad;
	public GUIStyle LevelStyle;

	public float offsetx;
	public float offsety;
	
	GameObject LevelLoader;
	GameObject currentObject;
	
	Vector3 offset;
	Vector3 pos;
	
	int UnityProInt;
	
	bool isLoading;
	
	Camera cam;
	
	float marg_x = Screen.width / 100f;
    float marg_y = Screen.height / 80f;
 
    float pos_x = Screen.width / 10f; 
    float pos_y = Screen.height / 8f;
	
	int width_x = Screen.width;
    int height_y = Screen.height;
	

	void Start()
	{
		UnityProInt = PlayerPrefs.GetInt("UnityPro");
		
		cam = Camera.main;
		
		// Start replaces any offsets set in the inspector with these values.
		offsetx = -0.7f;
		offsety = -0.4f;
		
		if (string.IsNullOrEmpty(LevelToLoad))
		{
			LevelToLoad = gameObject.transform.name;
		}
		
		LevelLoader = GameObject.Find("LoadingObject");

		currentObject = transform.gameObject;
		
		LevelStyle.fontSize = Screen.width / 10;
		// Loads a font asset named Minecrafter from a Resources folder; if none is found, the
		// result is null and the style uses the default font.
		LevelStyle.font = (Font)Resources.Load("Minecrafter");
		LevelStyle.normal.textColor = Color.white;

	}

	void OnMouseDown()
	{
		isLoading = true;
		
		// A missing UnityPro key reads as 0 and gives the direct load; values other than 0 or 1
		// load nothing.
		if(UnityProInt == 0)
		{
			Application.LoadLevel(LevelToLoad);
		}
		
		if(UnityProInt == 1)
		{
			LevelLoader.SendMessage("LoadNextLevel", LevelToLoad);
		}
	}
}
