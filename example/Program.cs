// The start: does the engine's part for the main menu (scene 0) on the stand-in in stubs/, then
// clicks through it as a player would and prints what the stand-in recorded.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Screen.width = 1280;
		Screen.height = 720;
		// A fresh folder, so each run starts as a first run.
		PlayerPrefs.path = Path.Combine(Directory.CreateTempSubdirectory("menu").FullName, "prefs.txt");

		GameObject menuObject = new GameObject("Menu");
		menuObject.AddComponent<AudioSource>();
		Menu menu = menuObject.AddComponent<Menu>();
		menu.mySkin = new GUISkin { customStyles = new GUIStyle[19] };
		for (int i = 0; i < 19; i++) menu.mySkin.customStyles[i] = new GUIStyle();
		foreach (FieldInfo field in typeof(Menu).GetFields())
			if (field.FieldType == typeof(Texture)) field.SetValue(menu, new Texture2D(1, 1) { name = field.Name });
		menu.buttonClick = new AudioClip("buttonClick");

		Frame("main menu");
		Player.Click(1150, 50);   // Settings, the gear at the top right
		Frame("settings");
		Player.Click(715, 505);   // the music icon
		Frame("music clicked");
		Player.Click(1125, 610);  // back
		Frame("back");
		Player.Click(985, 180);   // Play
		Frame("play");
		Console.WriteLine("requested level: " + Application.loadedLevel + ", activity indicator: " + Handheld.indicatorStarted);
		Console.WriteLine("clicks heard: " + AudioSource.played.Count);
	}

	// Two frames: the click is taken in the first, Update acts on it in the second.
	static void Frame(string title)
	{
		Player.Step(1 / 60f);
		Player.Step(1 / 60f);
		Console.WriteLine("== " + title);
		foreach (GUI.Drawn d in GUI.drawn) Console.WriteLine("  " + d);
		Console.WriteLine("  MusicOn " + PlayerPrefs.GetString("MusicOn") + ", SoundOn " + PlayerPrefs.GetString("SoundOn") + ", AudioListener.volume " + AudioListener.volume);
	}
}
