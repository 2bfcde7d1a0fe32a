using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test runs the example's level on the stand-in's frame loop, with its own preferences file.
public class Tests
{
	public Tests()
	{
		PlayerPrefs.path = Path.GetTempFileName();
		Time.timeScale = 1;
		AudioListener.pause = false;
	}

	/// <summary>
	/// Looked up on each use because a level load replaces the MAIN object.
	/// </summary>
	static pauseMenu Menu { get { return GameObject.Find("MAIN").GetComponent<pauseMenu>(); } }
	static CarMain Main { get { return GameObject.Find("MAIN").GetComponent<CarMain>(); } }
	static string Countdown { get { return GameObject.Find("MAIN").GetComponent<GUIText>().text; } }

	[Fact]
	public void AllFourSensorsInsideAndStillParksTheCar()
	{
		Program.Start();
		// The sensors land at x 19 and 21 and z 8 and 12, all inside x 18..22 and z 7..13, with no
		// speed.
		Program.Frame("car 20 10 0");
		Assert.True(Main.carParked);
	}

	[Fact]
	public void ParkingFailsWithThreeSensorsOrAtHalfAKilometrePerHour()
	{
		Program.Start();
		Program.Frame("car 20 10 0");
		// Moves one sensor to x 30, outside the area, leaving three inside.
		GameObject.FindGameObjectsWithTag("carsensor")[0].transform.position = new Vector3(30, 0, 10);
		Program.Frame("");
		Assert.False(Main.carParked);
		Program.Frame("car 20 10 0.5");
		Assert.False(Main.carParked);
	}

	[Fact]
	public void WithoutACarTheParkingStateStays()
	{
		Program.Start();
		GameObject.scene.Remove(GameObject.FindGameObjectWithTag("car"));
		Main.carParked = true;
		Program.Frame("");
		Assert.True(Main.carParked);
	}

	[Fact]
	public void PedalsAreHeldOnlyWhileATouchLiesOverThem()
	{
		Program.Start();
		// 700,80 lies over the forward pedal and 80,80 over the back one.
		Program.Frame("touch 700 80 Began touch 80 80 Stationary");
		Assert.Equal(1, ileriGit.deger);
		Assert.Equal(-1, ileriGit.geriDeger);
		// The Ended touch over the forward pedal no longer holds it, and the Canceled one at
		// 400,300 lies over neither pedal.
		Program.Frame("touch 700 80 Ended touch 80 80 Stationary touch 400 300 Canceled");
		Assert.Equal(0, ileriGit.deger);
		Assert.Equal(-1, ileriGit.geriDeger);
		Program.Frame("touch 300 300 Moved");
		Assert.Equal(0, ileriGit.geriDeger);
	}

	[Fact]
	public void LoadingImageShowsOnlyInTheLoadingFrame()
	{
		Program.Start();
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.Equal(new[] { "loadingTexture 300,120 200x200" }, GUI.drawn);
		Program.Frame("");
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void EscapePausesAndResumes()
	{
		Program.Start();
		Program.Frame("esc");
		Assert.True(Menu.paused);
		Assert.Equal(0.00001f, Time.timeScale);
		Assert.True(AudioListener.pause && Screen.lockCursor && !Screen.showCursor);
		Program.Frame("esc");
		Assert.False(Menu.paused || AudioListener.pause);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void WheelSizeDefaultsTo207AndTheSliderSavesAWholeNumber()
	{
		Program.Start();
		Assert.Equal(207, PlayerPrefs.GetInt("direksiyonBoyutu"));
		Program.Frame("esc");
		// The slider starts at x ≈ 533.3 and is 264.6 wide, so x 666 maps to 100 + 132.7/264.6 ×
		// 300 ≈ 250.4, which is saved as 250.
		Program.Frame("click 666 250");
		Assert.Equal(250, PlayerPrefs.GetInt("direksiyonBoyutu"));
	}

	[Fact]
	public void StoredWheelSizeIsKept()
	{
		// Written before Start, so the level finds a stored value and keeps it instead of 207.
		PlayerPrefs.SetInt("direksiyonBoyutu", 300);
		Program.Start();
		Program.Frame("esc");
		Assert.Equal(300, PlayerPrefs.GetInt("direksiyonBoyutu"));
	}

	[Fact]
	public void ResumeButtonResumes()
	{
		Program.Start();
		Program.Frame("esc");
		// 350,150 falls in the first button, 300..484.6 by 96..192.
		Program.Frame("click 350 150");
		Assert.False(Menu.paused);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RestartButtonLoadsTheLevelAgain()
	{
		Program.Start();
		Program.Frame("wait 10");
		Program.Frame("esc");
		// 350,250 falls in the restart button, 120 points lower at y 216..312; its load runs on
		// the next Frame.
		Program.Frame("click 350 250");
		Program.Frame("");
		Assert.True(Application.isLoadingLevel);
		Assert.Equal("1:30", Countdown);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MainMenuButtonLoadsLevelZero()
	{
		Program.Start();
		Application.LoadLevel(2);
		Program.Frame("esc");
		// LoadLevel(2) was pending, so the esc frame loaded level 2 and paused it; 350,380 hits
		// the main menu button at y 336..432.
		Program.Frame("click 350 380");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause || Screen.lockCursor || !Screen.showCursor);
	}

	[Fact]
	public void FinishedCountdownOpensGameOverThatCountsOnceAndIsKept()
	{
		Program.Start();
		// 91 seconds outlasts the 90-second countdown.
		Program.Frame("wait 91");
		Program.Frame("esc");
		Assert.True(Menu.oyunBittiMi && Menu.paused && Menu.carptiMi);
		Assert.Contains("GameOver 300,96 184.6x96", GUI.drawn);
		Program.Frame("esc");
		Assert.True(Menu.paused);
		Assert.Equal(0.00001f, Time.timeScale);
		PlayerPrefs.path = PlayerPrefs.path; // read again from the file, as a next run would
		Assert.Equal(1, PlayerPrefs.GetInt("reklamSayisi"));
	}

	[Fact]
	public void ParkedCarOpensLevelCompleteAndTheNextLevelSavesProgress()
	{
		Program.Start();
		Program.Frame("car 20 10 0");
		// One more frame lets CarMain, which updates before the parking object's behaviours, act
		// on the parked state.
		Program.Frame("");
		Assert.True(Menu.bolumTamamlandiMi && Menu.paused);
		Program.Frame("click 350 150");
		Assert.Equal(100, PlayerPrefs.GetInt("level0"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void NextLevelFromTheLastLevelGoesToLevelZeroUnsaved()
	{
		Program.Start();
		Application.LoadLevel(2);
		Program.Frame("");
		Program.Frame("car 20 10 0");
		Program.Frame("click 350 150");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("level2"));
	}

	[Fact]
	public void CountdownFreezesWhilePausedAndEndsAtZero()
	{
		Program.Start();
		Program.Frame("wait 30.5");
		// 90 less 30.5 leaves 59.5 seconds, shown as 0:59.
		Assert.Equal("0:59", Countdown);
		Program.Frame("esc");
		Program.Frame("wait 100000");
		Assert.Equal("0:59", Countdown);
		Program.Frame("esc");
		Program.Frame("wait 60");
		// A wait longer than the remaining time leaves the display at 0:0, not below it.
		Assert.Equal("0:0", Countdown);
		Assert.True(GameObject.Find("MAIN").GetComponent<sayac>().zamanBittiMi);
	}
}
