/*
 * Drives the racing levels through the Play harness and checks what they produce: car spawn, the
 * countdown, the race clock, finish and lose screens, restart targets, ads, wheel physics, pedal
 * layout, and the person and drum scenes. Each test starts a level with Game.Start, sends text
 * commands such as wait, enter, key, move and level through Game.Run, and then reads back objects,
 * components, Player state or the returned screen text. Race is the shared setup for tests that
 * need a specific car chosen before level 5 loads.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RaceTests : Play
{
	/// <summary>
	/// Looks an object up by name and returns one of its components, so each lookup names the
	/// object as it appears in the scene.
	/// </summary>
	static T Script<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	/// <summary>
	/// The car index is stored before "level 5" runs, so the spawn checks see the level as it was
	/// loaded with that selection.
	/// </summary>
	static void Race(int car)
	{
		Game.Start(0);
		Game.Brain.selectedPlayerCar = car;
		Game.Run("level 5");
	}

	[Fact]
	public void RaceSpawnsChosenCarYawed70()
	{
		Race(2);
		GameObject car = GameObject.FindWithTag("PlayerCar");
		Assert.Equal("Car2(Clone)", car.name);
		Assert.Equal("(10, 1, 20)", car.transform.position.ToString());
		Vector3 forward = car.transform.rotation * new Vector3(0, 0, 1);
		// A yaw of 70 degrees turns the local forward axis so that its x part is sin 70°, about
		// 0.940, checked to three decimals.
		Assert.Equal(Math.Sin(70 * Math.PI / 180), forward.x, 3);
		Race(4);
		// Car index 4 leaves no object tagged PlayerCar.
		Assert.Null(GameObject.FindWithTag("PlayerCar"));
	}

	[Fact]
	public void CountdownShowsNumbersAtSlowTimeThenHides()
	{
		Game.Start(5);
		GUIText text = Script<GUIText>("timerjk");
		Assert.Equal("3", text.text);
		// The countdown starts at "3" while time runs at 0.04 of normal speed.
		Assert.Equal(0.04f, Time.timeScale);
		Game.Run("wait 3");
		Assert.Equal("2", text.text);
		Game.Run("wait 5");
		Assert.False(text.enabled);
		Assert.Equal(1f, Time.timeScale);

		// With countMax set to 0 before the first frame, a single frame is enough to hide the text
		// and bring time back to normal speed.
		Game.Start(0);
		Player.Load(5);
		Script<timerjk>("timerjk").countMax = 0;
		Player.Frame();
		Assert.False(Script<GUIText>("timerjk").enabled);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void RaceClockLogsGameOverWhenRunOut()
	{
		Game.Start(5);
		// Nothing is logged in the first 12 waited seconds, and "GAME OVER" appears during the
		// 13th.
		Assert.DoesNotContain("GAME OVER", Game.Run("wait 12"));
		Assert.Contains("log GAME OVER", Game.Run("wait 1"));
	}

	[Fact]
	public void PlayerFinishShowsResults()
	{
		Race(1);
		Game.Brain.MoneyCount = 100;
		finishtrigP finish = Script<finishtrigP>("Finish");
		finish.moneyrace = 25;
		Game.Run("wait 1");
		string screen = Game.Run("enter Finish finisher");
		Assert.Null(GameObject.FindWithTag("gameBike working"));
		// Only the time line is taken from the screen, so it can be found again in the next
		// frame's output.
		string time = Regex.Match(screen, "YOUr TIME: [0-9.]+").Value;
		Assert.Matches("YOUr TIME: 4\\.0[1-9]", time);
		Assert.Contains("\"+ PTS 25\"", screen);
		// The prize of 25 is added to the starting 100.
		Assert.Equal(125, finish.NewMoneyCount);
		Assert.Contains(time, Game.Run("wait 1"));
		Game.Brain.selectedrace = 1;
		Game.Run("key escape");
		Assert.Equal(4, Player.Level);
	}

	[Fact]
	public void AIFinishShowsLoseScreen()
	{
		Race(1);
		Game.Run("enter Finish AItrig");
		Assert.Null(GameObject.Find("AItrig"));
		Assert.Null(GameObject.FindWithTag("PlayerCar"));
		Assert.True(Drawn("style1"));
		Game.Run("key escape");
		Assert.Equal(4, Player.Level);
	}

	[Theory]
	[InlineData("finisher")]
	[InlineData("AItrig")]
	public void RestartLoadsTheLevelForSelectedRace(string entering)
	{
		for (int race = 0; race <= 6; race++)
		{
			Game.Start(5);
			Game.Brain.selectedrace = race;
			Game.Run("enter Finish " + entering);
			Tap("restart");
			// Races 1 to 5 restart into level 4 + 2 × race, so race 3 gives 10; races 0 and 6 fall
			// back to level 5.
			Assert.Equal(race >= 1 && race <= 5 ? 4 + 2 * race : 5, Player.Level);
		}
	}

	[Fact]
	public void TimeBonusShowsAdAndLoadsComingSoon()
	{
		Game.Start(5);
		Assert.Contains("ad shown", Player.Events);
		string screen = Game.Run("enter TimeBonusTrigger timeplus");
		Assert.Contains("ad shown", screen);
		Assert.Equal(10, Player.Level);
	}

	[Fact]
	public void FreeRideShowsAdAndLeaves()
	{
		Game.Start(16);
		Assert.Contains("ad shown", Player.Events);
		Assert.Contains("ad shown", Tap("X"));
		Assert.Equal(3, Player.Level);
	}

	[Fact]
	public void AntiRollBarPushesGroundedWheels()
	{
		Game.Start(5);
		Rigidbody body = Script<Rigidbody>("AItrig");
		Assert.Equal("(0, 0, 0)", body.force.ToString());
		Assert.Equal("(0, 0, 3333.33)", body.torque.ToString());
		Game.Run("move ColliderL -1 5 0");
		Assert.Equal("(0, 5000, 0)", body.force.ToString());
		Assert.Equal("(0, 0, 5000)", body.torque.ToString());
	}

	[Fact]
	public void WheelsSitOnGroundTurnAndSkid()
	{
		Game.Start(5);
		Transform left = GameObject.Find("WheelL").transform;
		Assert.Equal("(-1, 0.4, 0)", left.position.ToString());
		Assert.Equal("(1, 0.5, 0)", GameObject.Find("WheelR").transform.position.ToString());
		// The left wheel shows a 10 degree steer, checked as sin 10°, about 0.174, to two
		// decimals.
		Assert.Equal(Math.Sin(10 * Math.PI / 180), (left.rotation * new Vector3(0, 0, 1)).x, 2);
		float spin = Script<WheelAlignScript>("WheelL").RotationValue;
		Game.Run("wait 1");
		// Expected spin gain over one waited second is 100 × 6 × 50 × Player.Step ×
		// Time.timeScale.
		Assert.Equal(spin + 100 * 6 * 50 * Player.Step * Time.timeScale, Script<WheelAlignScript>("WheelL").RotationValue, 1);

		Script<WheelCollider>("ColliderL").sidewaysSlip = 1.8f;
		Script<WheelCollider>("ColliderR").sidewaysSlip = 1.8f;
		Game.Run("wait 0.02");
		// A sideways slip of 1.8 on both colliders leaves exactly one skid, under the left wheel.
		Assert.Equal("(-1, 0, 0)", Assert.Single(Player.Scene, g => g.name == "Skid(Clone)").transform.position.ToString());
		Script<WheelCollider>("ColliderR").sidewaysSlip = 2.5f;
		Game.Run("wait 0.02");
		Assert.Contains(Player.Scene, g => g.name == "Skid(Clone)" && g.transform.position.x == 1);

		Game.Run("move ColliderL -1 5 0");
		Assert.Equal("(-1, 4.7, 0)", left.position.ToString());
	}

	[Fact]
	public void PedalButtonsFitTheScreen()
	{
		Game.Start(5);
		Assert.Equal("(10, 145, 240, 120)", Script<GUITexture>("GAZ").pixelInset.ToString());
		Assert.Equal("(10, 0, 240, 120)", Script<GUITexture>("Breake").pixelInset.ToString());
		Game.Start(0);
		Screen.width = 1400;
		Game.Run("level 5");
		Assert.Equal("(10, 665, 1280, 640)", Script<GUITexture>("GAZ").pixelInset.ToString());
	}

	[Fact]
	public void RoofSensorResetsOnAnyEntry()
	{
		Game.Start(5);
		roofdetect roof = Script<roofdetect>("roofdetect");
		roof.rooftouched = 3;
		Game.Run("enter roofdetect timeplus");
		Assert.Equal(0, roof.rooftouched);
	}

	[Fact]
	public void PersonChooserWrapsBothWays()
	{
		Game.Start(17);
		Assert.Null(GameObject.FindWithTag("Player"));
		Game.Run("wait 0.3");
		Assert.Equal("Person0(Clone)", GameObject.FindWithTag("Player").name);
		// The steps go 0 → 1 → 0 → 15 → 0, so both ends wrap around.
		foreach (var (button, person) in new[] { (">", 1), ("<", 0), ("<", 15), (">", 0) })
		{
			Tap(button);
			Game.Run("wait 0.3");
			Assert.Equal($"Person{person}(Clone)", Assert.Single(Player.Scene, g => g.tag == "Player").name);
		}
		// Two taps made before any wait still count separately, moving from 0 to 2.
		Tap(">");
		Tap(">");
		Game.Run("wait 0.3");
		Assert.Equal("Person2(Clone)", Assert.Single(Player.Scene, g => g.tag == "Player").name);
	}

	[Fact]
	public void DrumPadsHoldTheirTextures()
	{
		Game.Start(18);
		multiscr pads = Script<multiscr>("multiscr");
		Assert.Same(GameObject.Find("tomb").guiTexture, pads.tomb);
		Assert.All(new[] { pads.crash, pads.kik, pads.snare, pads.ride, pads.toml, pads.tomm, pads.hat }, Assert.NotNull);
	}
}
