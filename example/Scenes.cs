/*
 * Application.LoadLevel calls Build after clearing all objects. Every scene gets a fresh
 * gameManager whose variant-prefixed fields are filled by reflection, followed by the menu or a
 * level. Menu and Level share Maze, which creates the loader with its block grid, per-level maze
 * codes, boost markers, finish spots, pickup prefab and finish line. Level adds the player, light,
 * finish and camera and links them to one another. The public static fields give Program and the
 * tests access to what was built, and each build overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the two scenes: creates their objects from the scripts in src/ and
/// sets their fields as the scenes would. Fonts, textures, materials and clips are blank
/// placeholders named after their variant's field; mazes are placeholder codes.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// All three arrays are indexed by one variant number, taken from a field's name prefix.
	/// </summary>
	static readonly string[] variants = { "TM", "FZ", "MM", "EE" };
	static readonly string[] gameNames = { "Tilt Maze", "Frost Zone", "Moss Marble", "Ember Escape" };
	static readonly string[] levelNames = { "Level", "Zone", "Maze", "Stage" };

	public static int variant;
	public static levelManager menu;
	public static Scrollbar scrollbar;
	public static Text title;
	public static List<ProgressManager> buttons = new List<ProgressManager>();
	public static mazeLoader loader;
	public static playerController player;
	public static gameController cam;
	public static finishLevel finish;

	public static void Build(string scene)
	{
		gameManager manager = Add<gameManager>("GameManager");
		manager.gameNum = variant;
		foreach (FieldInfo field in typeof(gameManager).GetFields())
		{
			// The prefix is the text before the first underscore; for example, a field named FZ_x
			// gives v = 1. Fields with an unknown prefix, and GameObject fields, are left unset.
			int v = Array.IndexOf(variants, field.Name.Split('_')[0]);
			if (v < 0 || field.FieldType == typeof(GameObject))
				continue;
			// A string field ending in gameName gets the game's name, and any other string field
			// gets the level word.
			if (field.FieldType == typeof(string))
				field.SetValue(manager, field.Name.EndsWith("gameName") ? gameNames[v] : levelNames[v]);
			else if (field.FieldType == typeof(Color))
				field.SetValue(manager, new Color(0.2f * v + 0.1f, 0.5f, 0.9f - 0.2f * v, 1));
			else if (field.FieldType == typeof(float))
				field.SetValue(manager, 0.4f + 0.1f * v);
			else
			{
				// Any other field type must derive from Object and have a public parameterless
				// constructor, or the cast or CreateInstance throws. The asset is named after its
				// field, which is why the menu printout shows that name as the font.
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				asset.name = field.Name;
				field.SetValue(manager, asset);
			}
		}
		// Every scene name other than Main_Menu is built as a level. The level number comes from
		// currentLevel, which reads 0 when unset.
		if (scene == "Main_Menu")
			Menu();
		else
			Level(PlayerPrefs.GetInt("currentLevel"));
	}

	static void Menu()
	{
		menu = Add<levelManager>("LevelManager");
		scrollbar = Add<Scrollbar>("Scrollbar");
		scrollbar.value = 1;
		menu.menupositioner = scrollbar;
		Add<getMenuPos>("MenuPos").menuScrollbar = scrollbar;

		List<Texture> stars = new List<Texture>();
		// The four star textures, star0 to star3, are shared by all 50 buttons.
		for (int s = 0; s < 4; s++)
			stars.Add(new Texture { name = "star" + s });
		// buttons is static, so without this clear a menu reload would add a second set of 50.
		buttons.Clear();
		for (int n = 1; n <= 50; n++)
		{
			ProgressManager button = Add<ProgressManager>("Level " + n);
			button.selfButton = button.gameObject.AddComponent<Button>();
			// Only button 1 starts interactable.
			button.selfButton.interactable = n == 1;
			button.selfText = button.gameObject.AddComponent<Text>();
			button.starRating = button.gameObject.AddComponent<RawImage>();
			button.stars = stars;
			button.thisLevel = n;
			button.mainButton = 1;
			buttons.Add(button);
		}

		fontGrabber grabber = Add<fontGrabber>("Title");
		grabber.gameObject.tag = "Title";
		grabber.mainlogo = 1;
		grabber.selfText = title = grabber.gameObject.AddComponent<Text>();

		// Maze(0) builds data for maze 0 only, and the menu's loader lines up with that maze.
		Maze(0);
		loader.gameObject.AddComponent<menuLevelSpinner>();
		loader.gameObject.AddComponent<scaleMainMenu>();

		Add<AudioSource>("music").gameObject.AddComponent<soundPicker>();
	}

	static void Level(int level)
	{
		// Maze(level) creates mazes 0 through level, so index level exists; level 3 gives four
		// mazes.
		Maze(level);
		foreach (mazeList row in loader.blockList)
			foreach (GameObject block in row.objList)
			{
				// Only levels give their blocks a renderer and a material script.
				block.AddComponent<MeshRenderer>();
				block.AddComponent<blockMatGrabber>();
			}

		Light light = Add<Light>("Light");
		pickupLightAttr lightAttr = light.gameObject.AddComponent<pickupLightAttr>();
		lightAttr.selfLight = light;
		lightAttr.intensity = new List<float> { 1f, 0.8f, 0.9f, 0.7f };
		lightAttr.shadow = new List<float> { 0.6f, 0.5f, 0.7f, 0.4f };

		player = Add<playerController>("Player");
		player.gameObject.AddComponent<Rigidbody>();
		player.gameObject.AddComponent<MeshRenderer>();
		player.gameObject.AddComponent<Collider>();
		player.rollingNoise = player.gameObject.AddComponent<AudioSource>();
		player.gameObject.AddComponent<soundPicker>();
		player.maxSpeed = 20;
		player.impactSounder = Add<AudioSource>("ImpactSound").gameObject;
		player.impactSounder.AddComponent<soundPicker>();
		player.boostButton = Add<Button>("BoostButton");
		// The boost button starts hidden; the tests show it becoming active once a boost is picked
		// up.
		player.boostButton.gameObject.SetActive(false);
		player.boostText = player.boostButton.gameObject.AddComponent<Text>();
		player.tempText = Add<Text>("TempText");
		player.boostAudio = Add<AudioSource>("BoostSound");

		GameObject topMenu = new GameObject("TopMenu");
		GameObject endMenu = new GameObject("EndMenu");
		// EndMenu starts inactive, and Program and the tests read its activeSelf to detect the end
		// of the level.
		endMenu.SetActive(false);
		finish = loader.finishLine.AddComponent<finishLevel>();
		loader.finishLine.AddComponent<Collider>();
		finish.level = loader.gameObject;
		finish.TopMenu = topMenu;
		finish.EndMenu = endMenu;
		finish.ScoreText = Add<Text>("ScoreText");
		finish.HiScoreText = Add<Text>("HiScoreText");
		finish.HiScoreText.gameObject.SetActive(false);
		finish.mainlight = light;
		finish.winSound = Add<AudioSource>("WinSound");

		cam = Add<gameController>("Main Camera");
		cam.gameObject.AddComponent<Camera>();
		cam.gameObject.AddComponent<FxTest>();
		// The tests check that the camera keeps this offset from the ball while it moves.
		cam.transform.position = new Vector3(0, 10, -8);
		cam.player = player.gameObject;
		cam.timeText = Add<Text>("TimeText");
		cam.levelNumber = Add<Text>("LevelNumber");
		cam.finishScript = finish;
		cam.loseSound = Add<AudioSource>("LoseSound");
	}

	/// <summary>The 24 x 24 block grid, a placeholder maze, boost marker and finish spot for each
	/// level up to count, the boost pickup prefab, and the finish line.</summary>
	static void Maze(int count)
	{
		loader = Add<mazeLoader>("Level");
		for (int i = 0; i < 24; i++)
		{
			mazeList row = new mazeList();
			for (int n = 0; n < 24; n++)
			{
				GameObject block = new GameObject("Block");
				// Blocks span -12 to 11 on both x and z.
				block.transform.position = new Vector3(n - 12, 0.5f, i - 12);
				block.transform.parent = loader.transform;
				row.objList.Add(block);
			}
			loader.blockList.Add(row);
		}
		// The bound is inclusive, so count + 1 mazes are made.
		for (int level = 0; level <= count; level++)
		{
			mazeConfig maze = Add<mazeConfig>("Maze " + level);
			maze.transform.position = new Vector3(0, 0, -level);
			for (int i = 0; i < 24; i++)
			{
				mazeIntList codes = new mazeIntList();
				for (int n = 0; n < 24; n++)
					codes.intList.Add((i * 7 + n * 3 + level) % 5 == 0 ? 1 : (i + n * 2 + level) % 11 == 0 ? 2 : 0);
				maze.mazePosList.Add(codes);
			}
			loader.mazes.Add(maze.gameObject);

			boostAttr marker = Add<boostAttr>("BoostMarker " + level);
			marker.transform.position = new Vector3(10, 0.5f, 0);
			// Level 2 gives 3 and level 3 gives 1.
			marker.boostnumber = 1 + level % 3;
			boostList markers = new boostList();
			markers.objList.Add(marker.gameObject);
			loader.boostPos.Add(markers);

			// One spot is added per pass starting from 0, so finishLines[level] belongs to that
			// level.
			loader.finishLines.Add(new GameObject("FinishSpot " + level).transform);
			loader.finishLines[level].position = new Vector3(40, 0.5f, 0);
		}

		// The prefab sits out of sight at y = -100. Its boost-tagged trigger is a child, so
		// Instantiate copies the trigger along with it.
		GameObject pickup = Add<boostRotator>("BoostPickup").gameObject;
		pickup.transform.position = new Vector3(0, -100, 0);
		GameObject trigger = Add<boostAttr>("BoostTrigger").gameObject;
		trigger.tag = "boost";
		trigger.AddComponent<Collider>();
		trigger.transform.position = pickup.transform.position;
		trigger.transform.parent = pickup.transform;
		loader.boostPickup = pickup;

		loader.finishLine = new GameObject("FinishLine");
		// The finish line starts far ahead at x = 1000; the tests show it moving to the level's
		// spot at x = 40 after about a second.
		loader.finishLine.transform.position = new Vector3(1000, 0.5f, 0);
		loader.exitButton = new GameObject("ExitButton");
		loader.panel21 = new GameObject("Panel21");
		loader.panel22 = new GameObject("Panel22");
		loader.panel21.SetActive(false);
		loader.panel22.SetActive(false);
	}

	/// <summary>
	/// Each call creates a new GameObject, which its constructor adds to Engine.objects.
	/// </summary>
	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}
}
