/*
 * Checks the GuiTemp screens by clicking fixed screen points and reading back the loaded level,
 * the stored settings and the SDK lines printed.
 */
using UnityEngine;
using Xunit;

// Screen size 1280 x 720: the GUI's rects follow from it.
public class ScreenTests : EngineTest
{
	[Fact]
	public void The_buttons_load_their_screens_after_the_click_sound_and_the_Android_back_key_loads_the_menu()
	{
		GuiTemp gui = Gui(g => g.Menu = true);
		// The point (50, 50) lies on the Settings button, and the click sound is played as the
		// screen loads.
		Frame(gui, 50, 50);
		Assert.Equal("Settings", Application.loadedLevelName);
		Assert.Same(gui.ButtonClicked, gui.audio.clip);
		Assert.True(gui.audio.isPlaying);

		Frame(gui, 640, 380);
		Assert.Equal("LevelSelect", Application.loadedLevelName);

		// Escape alone changes nothing on LinuxPlayer: only on Android does the back key load the
		// menu.
		Input.pressed = KeyCode.Escape;
		gui.gameObject.SendMessage("Update");
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		Application.platform = RuntimePlatform.Android;
		gui.gameObject.SendMessage("Update");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void The_settings_slider_starts_at_the_default_and_stores_its_value_within_1_to_10()
	{
		GuiTemp gui = Gui(g => g.Settings = true);
		Frame(gui);
		// With no stored value, the slider starts at 3 and saves it.
		Assert.True(Drew("Sensitivity  3"));
		Assert.Equal(3, PlayerPrefs.GetFloat("Sensitivity"));

		// 5.5 is halfway between 1 and 10, so x 640 falls at the slider's middle. The stored value
		// keeps the .5, while the label shows 5.
		Frame(gui, 640, 600);
		Assert.True(Drew("Sensitivity  5"));
		Assert.Equal(5.5f, PlayerPrefs.GetFloat("Sensitivity"));

		// A stored 25 lies above the range, and the next GUI's first frame clamps it to 10.
		PlayerPrefs.SetFloat("Sensitivity", 25);
		Frame(Gui(g => g.Settings = true));
		Assert.Equal(10, PlayerPrefs.GetFloat("Sensitivity"));
	}

	[Fact]
	public void Game_over_asks_for_an_advert_and_retry_loads_the_current_level()
	{
		PlayerPrefs.SetString("CurrentLevel", "Level3");
		// Retry at (300, 530) loads the level named by CurrentLevel.
		Frame(Gui(g => g.GameOver = true), 300, 530);
		Assert.Equal("Level3", Application.loadedLevelName);
		Assert.Contains("Upsight: sendContentRequest game_over_both", printed.ToString());
	}

	[Fact]
	public void The_credits_show_the_names()
	{
		Frame(Gui(g =>
		{
			g.Credits = true;
			g.ProjectLeader = "Ann";
			g.Designer = "Bob";
			g.Programmer = "Cy";
			g.SpecialThanks = "Dee";
		}));
		Assert.True(Drew("Special Thanks to:"));
		Assert.True(Drew("Project Manager Ann"));
		Assert.True(Drew("Designer Bob"));
		Assert.True(Drew("Programmer Cy"));
		Assert.True(Drew("Dee"));
	}

	[Fact]
	public void The_free_game_button_shows_a_fetched_video_and_more_games_asks_Upsight()
	{
		GuiTemp gui = Gui(g => g.Menu = true);
		Frame(gui, 300, 650);
		Assert.Contains("Heyzap: video show default", printed.ToString());

		Frame(gui, 900, 650);
		Assert.Contains("Upsight: sendContentRequest more_games_placement", printed.ToString());
	}
}
