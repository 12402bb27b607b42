/*
 * Runs one scripted play-through from the command line. It checks the variant and level, sets
 * Scenes.Build as the scene builder, then loads and prints the menu. It then starts the chosen
 * level through the menu's levelManager, holds Horizontal at 1 and steps 0.02-second frames.
 * During each frame it sends the trigger messages the physics step never produces (boost pickup
 * and finish line), spends the first boost and resumes tutorial pauses. At the end it prints the
 * results and saved prefs, then reloads and prints the menu.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays the game on the engine stand-in: shows the menu, plays one level with the Horizontal key
/// held, and shows the menu again. Usage: VARIANT (0 to 3) LEVEL (1 to 50).
/// </summary>
public static class Program
{
	const float frame = 0.02f;

	public static int Main(string[] args)
	{
		int level;
		// The variant is parsed straight into Scenes.variant because Build reads it on every scene
		// build. Its range 0 to 3 indexes Scenes' four-entry arrays, and the level range 1 to 50
		// matches the menu's 50 buttons.
		if (args.Length != 2 || !int.TryParse(args[0], out Scenes.variant) || Scenes.variant < 0 || Scenes.variant > 3
			|| !int.TryParse(args[1], out level) || level < 1 || level > 50)
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- VARIANT(0-3) LEVEL(1-50)");
			return 2;
		}
		// This must be set before LoadLevel, which builds nothing while buildScene is null.
		Application.buildScene = Scenes.Build;
		Application.LoadLevel("Main_Menu");
		// One frame runs Awake and then Start for the new scripts before the menu is printed.
		Engine.Step(frame);
		PrintMenu();

		Scenes.menu.LoadLevel(level);
		Input.axes["Horizontal"] = 1;
		Collider ball = Scenes.player.GetComponent<Collider>();
		bool boosted = false, finished = false;
		// The loop is capped at 3000 frames of 0.02 s, which is 60 s of frame time. It stops early
		// once EndMenu is active and at least one ad has been shown.
		for (int f = 0; f < 3000 && !(Scenes.finish.EndMenu.activeSelf && AdBuddizBinding.adsShown > 0); f++)
		{
			Engine.Step(frame);
			float x = Scenes.player.transform.position.x;
			// Find sees only active objects, so this is null once the pickup is gone.
			GameObject pickup = GameObject.Find("boost0");
			if (pickup != null && x >= pickup.transform.position.x)
			{
				Console.WriteLine("pickup reached at x " + x.ToString("0.0"));
				// Nothing detects collisions, so the trigger is sent by hand with the collider
				// from the pickup's child trigger.
				Scenes.player.gameObject.SendMessage("OnTriggerEnter", pickup.GetComponentInChildren<Collider>());
			}
			// boostCount is static, and only the first boost is spent.
			if (!boosted && playerController.boostCount > 0)
			{
				boosted = true;
				Scenes.player.boost();
				Console.WriteLine("boost: " + Scenes.player.boostText.text.Replace("\n", " "));
			}
			// The EndMenu check keeps a finished level's pause from being resumed.
			if (Time.timeScale == 0 && (Scenes.loader.panel21.activeSelf || Scenes.loader.panel22.activeSelf) && !Scenes.finish.EndMenu.activeSelf)
			{
				Console.WriteLine("tutorial panel shown; resume");
				Scenes.loader.resume();
			}
			// The finished flag sends the finish trigger only once.
			if (!finished && x >= Scenes.loader.finishLine.transform.position.x)
			{
				finished = true;
				Console.WriteLine("finish line reached at x " + x.ToString("0.0"));
				Scenes.finish.gameObject.SendMessage("OnTriggerEnter", ball);
			}
		}
		Console.WriteLine("seconds left: " + gameController.currentTime);
		Console.WriteLine("score: " + Scenes.finish.ScoreText.text);
		Console.WriteLine("hiscore: " + PlayerPrefs.GetInt("level" + level + "hiscore"));
		Console.WriteLine("level " + level + " beaten: " + (PlayerPrefs.GetInt("level" + level + "beaten") == 1));
		Console.WriteLine("ads: android key " + (AdBuddizBinding.androidPublisherKey ?? "none") + ", iOS key " + (AdBuddizBinding.iosPublisherKey ?? "none")
			+ ", cached " + AdBuddizBinding.adsCached + ", shown " + AdBuddizBinding.adsShown + "; time scale " + Time.timeScale);

		// One frame after LoadMain wakes the rebuilt menu's scripts before it is printed.
		Scenes.menu.LoadMain();
		Engine.Step(frame);
		PrintMenu();
		return 0;
	}

	static void PrintMenu()
	{
		Console.WriteLine("== " + Application.loadedLevelName + ": " + Scenes.title.text + " (font " + Scenes.title.font.name + ")");
		// Each button prints locked or unlocked, plus its star texture name, or "-" when it has
		// none.
		foreach (ProgressManager button in Scenes.buttons)
			Console.WriteLine(button.selfText.text + (button.selfButton.interactable ? "  unlocked  " : "  locked    ") + (button.starRating.texture == null ? "-" : button.starRating.texture.name));
	}
}
