using UnityEngine;

public class LevelLoader : MonoBehaviour
{
	// Sent by GuiTemp and LevelButton when UnityPro is set: Pro loads the level in the background
	// while the loading overlay shows.
	void LoadNextLevel(string levelName)
	{
		Application.LoadLevelAsync(levelName);
	}
}
