/*
 * Xunit tests that play the example as a user would: each starts a level with Game.Start, feeds
 * commands through Game.Run, and checks Player.Level, the Brain's fields, global settings and the
 * drawn controls. Play.Tap finds a control by its style name or text and taps its centre,
 * returning the screen so tests can look for events such as quit or an opened address. Start
 * resets the shared player, so each test and loop pass begins clean.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static player, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example's levels as a user does: taps on what the screen shows, keys, waits.
public abstract class Play
{
	protected static string Tap(string label)
	{
		// First throws if nothing drawn matches; the centre is cut to whole pixels, so a Rect at
		// (100, 200, 50, 20) is tapped at 125 210.
		Rect r = Player.Drawn.First(c => c.Style == label || c.Text == label).Rect;
		return Game.Run($"tap {(int)(r.x + r.width / 2)} {(int)(r.y + r.height / 2)}");
	}

	protected static bool Drawn(string style) => Player.Drawn.Any(c => c.Style == style);
}

public class MenuTests : Play
{
	[Fact]
	public void TitleTapAnywhereOpensMainMenu()
	{
		Game.Start(0);
		Game.Run("tap 123 456");
		Assert.Equal(1, Player.Level);
	}

	[Fact]
	public void MainMenuSettingsHelpAndClose()
	{
		Game.Start(1);
		Tap("style1");
		Rect slider = Player.Drawn.Single(c => c.Kind == "Slider").Rect;
		// A quarter along the slider maps to left + 0.25 of its span; the whole-pixel tap only
		// comes near that, hence the range.
		Game.Run($"tap {(int)(slider.x + slider.width / 4)} {(int)(slider.y + 10)}");
		Assert.InRange(AudioListener.volume, 0.24f, 0.26f);
		Tap("good");
		// One frame with no input, since Tap searches the controls the last frame drew.
		Game.Run("wait 0");
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		Tap("fantastik");
		Assert.Equal(QualityLevel.Beautiful, QualitySettings.currentLevel);
		Tap("back");
		Game.Run("wait 0");
		Tap("style11");
		Assert.True(Drawn("help"));
		Tap("back");
		Game.Run("wait 0");
		// The returned screen's events hold a lone quit line.
		Assert.Contains("\n  quit\n", Tap("style3"));
		Tap("start");
		Assert.Equal(3, Player.Level);
	}

	[Fact]
	public void CarSelectionFirstCarOthersLocked()
	{
		Game.Start(3);
		Tap("Car2Style");
		Assert.True(Drawn("fonlocked"));
		Tap("back2");
		Game.Run("wait 0");
		Tap("Car3Style");
		Assert.True(Drawn("fonlocked"));
		Tap("back2");
		Game.Run("wait 0");
		Tap("Car1Style");
		Assert.Equal(1, Game.Brain.selectedPlayerCar);
		Assert.Equal(4, Player.Level);
		// Loads through the engine, so the frame after the load draws level 3 again.
		Game.Run("level 3");
		Tap("back");
		Assert.Equal(1, Player.Level);
	}

	[Fact]
	public void CarListReplacesPreview()
	{
		Game.Start(0);
		Game.Brain.selectedPlayerCar = 1;
		Game.Run("level 15");
		Assert.Null(GameObject.Find("Preview"));
		// Compared as Vector3.ToString prints it, to at most two decimals.
		Assert.Equal("(1419.29, 361.32, 1477.2)", GameObject.Find("Car1(Clone)").transform.position.ToString());
		Tap("car2");
		Assert.Null(GameObject.Find("Car1(Clone)"));
		Assert.Single(Player.Scene, g => g.name.StartsWith("Car"));
		Assert.Equal(2, Game.Brain.selectedPlayerCar);
		Assert.Contains("Box sloadscr", Tap("next"));
		Assert.Equal(4, Player.Level);
		Game.Run("level 15");
		Assert.NotNull(GameObject.Find("Car2(Clone)"));
		Tap("back");
		Assert.Equal(1, Player.Level);
	}

	[Fact]
	public void MapsMenuButtons()
	{
		foreach (var (button, level) in new[] { ("FirstMapStyle", 1), ("SecondMapStyle", 4), ("back", 1) })
		{
			Game.Start(2);
			Tap(button);
			Assert.Equal(level, Player.Level);
		}
	}

	[Fact]
	public void ComingSoonBackOrAnyTap()
	{
		Game.Start(10);
		Tap("back");
		Assert.Equal(4, Player.Level);
		Game.Start(10);
		Game.Run("tap 480 100");
		Assert.Equal(4, Player.Level);
	}

	[Fact]
	public void TrackSelectionStylesLoadsAndStorePage()
	{
		Game.Start(4);
		Game.Run("pref star1 2");
		Game.Run("pref star2 4");
		Assert.True(Drawn("map1st2"));
		Assert.False(Drawn("map1st0"));
		Assert.DoesNotContain(Player.Drawn, c => c.Style.StartsWith("map2"));
		// A tap that loads nothing leaves no "level N loaded" event.
		Assert.DoesNotContain("loaded", Game.Run("tap 290 200"));
		Assert.Contains("url https://play.google.com/store/apps/developer", Tap("map10st0"));
		Assert.Equal(4, Player.Level);
		// The screen's loading section lists what the frame that asked for the load drew.
		Assert.Contains("Box boxstyle1", Tap("map1st2"));
		Assert.Equal(1, Game.Brain.selectedrace);
		Assert.Equal(5, Player.Level);
		Game.Run("level 4");
		Tap("map6st0");
		Assert.Equal(6, Game.Brain.selectedrace);
		Assert.Equal(11, Player.Level);
		Game.Run("level 4");
		Tap("back");
		Assert.Equal(3, Player.Level);
	}

	[Fact]
	public void ProgressKeptAcrossLevels()
	{
		Game.Start(0);
		BrainScript brain = Game.Brain;
		Game.Run("pref star10 3");
		Game.Run("tap 1 1");
		Game.Run("level 5");
		Assert.Same(brain, Game.Brain);
		Assert.NotNull(GameObject.Find("Music"));
		Assert.Null(GameObject.Find("Title"));
		Assert.Equal(3, brain.starr10);
	}
}
