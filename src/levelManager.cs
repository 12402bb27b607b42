/*
 * Drives the menu. It holds static per-level threestar and twostar values, registers an ad key for
 * the current theme, and loads scenes. LoadLevel saves the chosen level and the scrollbar position
 * to PlayerPrefs. gameController and mazeLoader read the level in Main_Level, and getMenuPos reads
 * the position back on the menu.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class levelManager : MonoBehaviour {

	public int currentLevel;

	public Scrollbar menupositioner;


	/// <summary>
	/// Index n holds level n because an entry with zero values is added first. In every row
	/// threestar is higher than twostar.
	/// </summary>
	public static List<level> levels = new List<level>();

	// Use this for initialization
	void Awake () {
		// A timeScale of 0 halts physics and scaled-time waits in this scene until something sets
		// it back to 1, such as gameController.Awake or mazeLoader.resume.
		Time.timeScale = 0;
		levels.Add (new level( 0, 0, 0));
		levels.Add (new level( 1, 	2200, 	1400));
		levels.Add (new level( 2, 	1800, 	1000));
		levels.Add (new level( 3, 	1700, 	1100));
		levels.Add (new level( 4, 	1600, 	1100));
		levels.Add (new level( 5, 	1800, 	1100));
		levels.Add (new level( 6, 	1100, 	800));
		levels.Add (new level( 7, 	1200, 	900));
		levels.Add (new level( 8, 	1100, 	800));
		levels.Add (new level( 9, 	1700, 	1200));
		levels.Add (new level( 10, 	1300, 	1100));
		levels.Add (new level( 11, 	2200, 	1800));
		levels.Add (new level( 12, 	1900, 	1400));
		levels.Add (new level( 13, 	1900, 	1400));
		levels.Add (new level( 14, 	2500, 	2000));
		levels.Add (new level( 15, 	2200, 	1700));
		levels.Add (new level( 16, 	2000, 	1500));
		levels.Add (new level( 17, 	1700, 	1200));
		levels.Add (new level( 18, 	2100, 	1100));
		levels.Add (new level( 19, 	1500, 	1100));
		levels.Add (new level( 20, 	1700, 	1200));
		levels.Add (new level( 21, 	1500, 	1000));
		levels.Add (new level( 22, 	2500, 	2000));
		levels.Add (new level( 23, 	1400, 	900));
		levels.Add (new level( 24, 	1900, 	1400));
		levels.Add (new level( 25, 	1400, 	900));
		levels.Add (new level( 26, 	1400, 	900));
		levels.Add (new level( 27, 	1500, 	1000));
		levels.Add (new level( 28, 	1300, 	700));
		levels.Add (new level( 29, 	2300, 	1800));
		levels.Add (new level( 30, 	1000, 	500));
		levels.Add (new level( 31, 	1900, 	1400));
		levels.Add (new level( 32, 	1800, 	1300));
		levels.Add (new level( 33, 	2000, 	1500));
		levels.Add (new level( 34, 	2300, 	1800));
		levels.Add (new level( 35, 	1900, 	1400));
		levels.Add (new level( 36, 	1800, 	1300));
		levels.Add (new level( 37, 	2500, 	2000));
		levels.Add (new level( 38, 	2400, 	1900));
		levels.Add (new level( 39, 	1900, 	1400));
		levels.Add (new level( 40, 	1700, 	1200));
		levels.Add (new level( 41, 	700, 	200));
		levels.Add (new level( 42, 	2200, 	1700));
		levels.Add (new level( 43, 	1500, 	1000));
		levels.Add (new level( 44, 	2100, 	1600));
		levels.Add (new level( 45, 	1900, 	1400));
		levels.Add (new level( 46, 	1800, 	1300));
		levels.Add (new level( 47, 	1800, 	1300));
		levels.Add (new level( 48, 	1200, 	700));
		levels.Add (new level( 49, 	1600, 	1100));
		levels.Add (new level( 50, 	1000, 	500));
	}

	void Start()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			// gnum picks one key per theme from 0 to 3, and any other value sets no key. Other
			// platforms, such as the editor, set no key at all.
			if (gameManager.gnum == 0)
			{
				AdBuddizBinding.SetAndroidPublisherKey("ANDROID_PUBLISHER_KEY_0");
			}
			if (gameManager.gnum == 1)
			{
				AdBuddizBinding.SetAndroidPublisherKey("ANDROID_PUBLISHER_KEY_1");
			}
			if (gameManager.gnum == 2)
			{
				AdBuddizBinding.SetAndroidPublisherKey("ANDROID_PUBLISHER_KEY_2");
			}
			if (gameManager.gnum == 3)
			{
				AdBuddizBinding.SetAndroidPublisherKey("ANDROID_PUBLISHER_KEY_3");
			}
		}

		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if (gameManager.gnum == 0)
			{
				AdBuddizBinding.SetIOSPublisherKey("IOS_PUBLISHER_KEY_0");
			}
			if (gameManager.gnum == 1)
			{
				AdBuddizBinding.SetIOSPublisherKey("IOS_PUBLISHER_KEY_1");
			}
			if (gameManager.gnum == 2)
			{
				AdBuddizBinding.SetIOSPublisherKey("IOS_PUBLISHER_KEY_2");
			}
			if (gameManager.gnum == 3)
			{
				AdBuddizBinding.SetIOSPublisherKey("IOS_PUBLISHER_KEY_3");
			}
		}

		// Runs on every platform, whether or not a key was set above.
		AdBuddizBinding.CacheAds ();
	}


	public void LoadMain()
	{
		Application.LoadLevel("Main_Menu");
	}

	/// <summary>
	/// The number is stored as currentLevel, which mazeLoader uses to index mazes, finishLines and
	/// boostPos. menuPos lets getMenuPos restore the scroll position on return.
	/// </summary>
	public void LoadLevel (int levelNumber)
	{
		PlayerPrefs.SetInt("currentLevel", levelNumber);
		PlayerPrefs.SetFloat("menuPos", menupositioner.value);
		Application.LoadLevel("Main_Level");
	}

	/// <summary>
	/// currentLevel in PlayerPrefs is left unchanged, so the same level loads again.
	/// </summary>
	public void reload()
	{
		Application.LoadLevel("Main_Level");
	}

	public void Exit()
	{
		Application.Quit();
	}
}
