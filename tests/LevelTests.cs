/*
 * Checks how level buttons and the score screen pick the level to load, depending on the UnityPro
 * flag.
 */
using UnityEngine;
using Xunit;

// Screen size 1280 x 720: the GUI's rects follow from it.
public class LevelTests : EngineTest
{
	static LevelButton Button(string name, string levelToLoad)
	{
		LevelButton button = Make<LevelButton>(name);
		button.LevelToLoad = levelToLoad;
		button.LevelStyle = new GUIStyle();
		button.gameObject.SendMessage("Start");
		return button;
	}

	[Fact]
	public void With_UnityPro_a_level_button_loads_its_level_through_the_LoadingObject()
	{
		// With UnityPro set, the button sends LoadNextLevel to the LoadingObject instead of
		// loading directly.
		PlayerPrefs.SetInt("UnityPro", 1);
		Make<LevelLoader>("LoadingObject");
		Button("Button", "Level3").gameObject.SendMessage("OnMouseDown");
		Assert.Equal("Level3", Application.loadedLevelName);
		Assert.DoesNotContain("no receiver", printed.ToString());
	}

	[Fact]
	public void Without_UnityPro_a_level_button_loads_directly_and_an_empty_level_is_its_objects_name()
	{
		PlayerPrefs.SetInt("UnityPro", 0);
		// An empty LevelToLoad falls back to the button object's own name, "Level4".
		Button("Level4", "").gameObject.SendMessage("OnMouseDown");
		Assert.Equal("Level4", Application.loadedLevelName);
	}

	[Fact]
	public void The_score_screen_shows_the_kills_and_Next_loads_the_next_level_through_the_LoadingObject()
	{
		PlayerPrefs.SetInt("Killed", 7);
		PlayerPrefs.SetInt("NextLevel", 2);
		Make<LevelLoader>("LoadingObject");
		GuiTemp gui = Gui(g => g.Score = true);

		// A click at (900, 530) hits the score screen's Store button.
		Frame(gui, 900, 530);
		Assert.True(Drew("You Killed 7 Enemies"));
		Assert.False(Drew("img17"));
		Assert.Equal("Store", Application.loadedLevelName);

		// The Next button at (300, 530) joins "Level" with NextLevel 2, giving "Level2". img17 is
		// drawn only on the frame after the click.
		Frame(gui, 300, 530);
		Assert.Equal("Level2", Application.loadedLevelName);
		Frame(gui);
		Assert.True(Drew("img17"));
	}
}
