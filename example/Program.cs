// The example plays the Unity engine's part: it builds one level's objects as the scene's inspector
// would set them, runs the stand-in's frame loop, and turns each typed line into one frame's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public const int Levels = 3;
	/// <summary>
	/// Pedal rects are in touch coordinates with y up from the bottom, so a touch at 700,80 lies
	/// over the forward pedal (650..780 by 20..150).
	/// </summary>
	static readonly Rect ileriPedal = new Rect(650, 20, 130, 130), geriPedal = new Rect(20, 20, 130, 130);
	/// <summary>
	/// Layout divisors handed to the menu in Build and reused by Main to print where its controls
	/// lie.
	/// </summary>
	const float KoordinatX = 1.6f, KoordinatY = 1.25f, BolumX = 1.3f, BolumY = 1.25f;

	public static void Main()
	{
		Console.WriteLine("parking area: x 18 to 22, z 7 to 13; car at 0,0 with its sensors at x+-1, z+-2");
		Console.WriteLine("pedals (touch, y up from the bottom): forward " + ileriPedal + ", back " + geriPedal);
		// With the constants above, 800-800/1.6 = 300, 480-480/1.25 = 96 and 800-800/1.3 ≈ 184.6,
		// so the first button spans x 300..484.6 and y 96..192, and a click at 350,150 hits it.
		Rect button = new Rect(800 - 800 / KoordinatX, 480 - 480 / KoordinatY, 800 - 800 / BolumX, 480 - 480 / BolumY);
		Console.WriteLine("pause menu (click, y down from the top): resume, next level or game over " + button + ", restart 120 and main menu 240 lower; slider " + new Rect(800 - 800 / 3f, 480 - 480 / 1.89f, 800 - (800 / BolumX - 80), 480 - 480 / BolumY) + ", 100 to 400");
		// Prints the loading frame's report before any input is read.
		Console.WriteLine(Start());
		string line;
		// ReadLine gives null at end of input, which ends the loop and the program.
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(Frame(line));
	}

	/// <summary>Starts the engine on level 0 and runs its loading frame.</summary>
	public static string Start()
	{
		Screen.width = 800;
		Screen.height = 480;
		Application.levelCount = Levels;
		Application.levelLoader = Build;
		// LoadLevel only marks the load as pending and the Frame below runs it, so levelLoader
		// must be set before that call.
		Application.LoadLevel(0);
		return Frame("");
	}

	static void Build(int level)
	{
		// CarMain finds this object by the name MAIN and reads its pauseMenu and sayac, and Frame
		// reads its GUIText as the countdown, so all of them must sit on this one object.
		GameObject main = new GameObject("MAIN");
		main.AddComponent<CarMain>();
		pauseMenu menu = main.AddComponent<pauseMenu>();
		menu.direksiBoyutText = Blank("direksiBoyutText");
		menu.resume = Blank("resume");
		menu.restart = Blank("restart");
		menu.MainMenu = Blank("MainMenu");
		menu.GameOver = Blank("GameOver");
		menu.NextLevel = Blank("NextLevel");
		menu.KoordinatX = KoordinatX;
		menu.KoordinatY = KoordinatY;
		menu.BolumX = BolumX;
		menu.BolumY = BolumY;
		menu.leveller = new int[Levels];
		sayac counter = main.AddComponent<sayac>();
		// The countdown starts at 90 seconds, which the tests read as 1:30.
		counter.Baslangic = 90;
		counter.Yazdir = main.AddComponent<GUIText>();

		GameObject parking = new GameObject("parking");
		// Centre 20,0,10 and size 4,2,6 give x 18..22 and z 7..13, the area printed by Main.
		parking.AddComponent<Collider>().bounds = new Bounds(new Vector3(20, 0, 10), new Vector3(4, 2, 6));
		parking.AddComponent<Garage>().parkCar = true;
		// Place finds the car and the sensors by these tags, and the car needs a Rigidbody for its
		// velocity to be set.
		new GameObject("car") { tag = "car" }.AddComponent<Rigidbody>();
		for (int i = 0; i < 4; i++)
			new GameObject("sensor" + i) { tag = "carsensor" };
		Place(0, 0, 0);

		ileriGit pedals = new GameObject("pedals").AddComponent<ileriGit>();
		pedals.ileriTextures = new GameObject("ileri").AddComponent<GUITexture>();
		pedals.ileriTextures.pixelInset = ileriPedal;
		pedals.geriTextures = new GameObject("geri").AddComponent<GUITexture>();
		pedals.geriTextures.pixelInset = geriPedal;

		loading loader = new GameObject("loading").AddComponent<loading>();
		loader.loadingTexture = Blank("loadingTexture");
		loader.bolumX = 2;
		loader.bolumY = 4;
	}

	static Texture2D Blank(string name)
	{
		return new Texture2D { name = name };
	}

	/// <summary>Places the car and its four corner sensors at x,0,z, moving along x at kmh km/h.</summary>
	static void Place(float x, float z, float kmh)
	{
		GameObject car = GameObject.FindGameObjectWithTag("car");
		car.transform.position = new Vector3(x, 0, z);
		// Dividing by 3.6 turns km/h into units a second, so 0.5 km/h gives about 0.139 along x.
		car.rigidbody.velocity = new Vector3(kmh / 3.6f, 0, 0);
		GameObject[] sensors = GameObject.FindGameObjectsWithTag("carsensor");
		for (int i = 0; i < sensors.Length; i++)
			sensors[i].transform.position = new Vector3(x + i % 2 * 2 - 1, 0, z + i / 2 * 4 - 2);
	}

	/// <summary>Runs one frame with the input of one typed line and tells what it shows.</summary>
	public static string Frame(string line)
	{
		// A frame lasts a thirtieth of a second unless the line says wait.
		float seconds = 1 / 30f;
		List<Touch> touches = new List<Touch>();
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < words.Length; i++)
		{
			string word = words[i];
			try
			{
				// Each command reads its arguments with ++i, so a failed argument still leaves i
				// past the words already read; in "car 1 x 3" the 3 is then reported as an unknown
				// word.
				switch (word)
				{
					case "esc": Input.keys.Add("escape"); break;
					// Enum.Parse is case-sensitive here, so the phase must be written exactly as
					// Began, Moved, Stationary, Ended or Canceled.
					case "touch": touches.Add(new Touch { position = new Vector3(Number(words[++i]), Number(words[++i]), 0), phase = Enum.Parse<TouchPhase>(words[++i]) }); break;
					// A later click on the same line replaces an earlier one; its coordinates are
					// GUI points with y down from the top.
					case "click": Input.click = new Vector3(Number(words[++i]), Number(words[++i]), 0); break;
					case "car": Place(Number(words[++i]), Number(words[++i]), Number(words[++i])); break;
					case "wait": seconds = Number(words[++i]); break;
					default: Console.WriteLine("unknown word: " + word); break;
				}
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("bad " + word + ": " + e.Message);
			}
		}
		Input.touches = touches.ToArray();
		Application.Frame(seconds);

		// Looked up again after the frame because a level load rebuilds every object.
		GameObject main = GameObject.Find("MAIN");
		pauseMenu menu = main.GetComponent<pauseMenu>();
		// Game over wins over level complete, and either wins over a plain pause.
		string state = menu.oyunBittiMi ? "game over" : menu.bolumTamamlandiMi ? "level complete" : menu.paused ? "paused" : "running";
		return "drew [" + string.Join("; ", GUI.drawn) + "] time " + main.GetComponent<GUIText>().text
			+ " | deger " + ileriGit.deger + " geriDeger " + ileriGit.geriDeger + " | carParked " + main.GetComponent<CarMain>().carParked
			+ " | " + state + " | timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture) + " | level " + Application.loadedLevel
			+ " | " + string.Join(" ", new[] { "direksiyonBoyutu", "reklamSayisi", "level0", "level1", "level2" }.Select(k => k + "=" + PlayerPrefs.GetInt(k)));
	}

	static float Number(string word)
	{
		// Invariant culture makes 0.5 parse the same whatever the machine's locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
