/*
 * Drives the main menu and level scenes through a test host and checks what the player would see,
 * hear and unlock. Each test first calls Host.Reset, some with a variant number, then loads a
 * scene by name or level number and advances simulated time with Engine.Step. The checks read
 * scene objects through Scenes and compare them with gameManager settings, PlayerPrefs and the ad
 * binding. That state is static and shared between tests, which is why every test resets before
 * loading anything.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void VariantLookAndSound()
	{
		Host.Reset(2);
		Application.LoadLevel("Main_Menu");
		// The size picker is built by hand before the first step. Its font size is later expected
		// to be 30, which is the entry at index 2 of MenuSizes.
		pickupInt size = new GameObject("Size").AddComponent<pickupInt>();
		size.selfText = size.gameObject.AddComponent<Text>();
		size.maxSize = 1;
		size.MenuSizes = new List<int> { 10, 20, 30, 40 };
		Engine.Step(0.02f);
		gameManager manager = GameObject.Find("GameManager").GetComponent<gameManager>();
		// The variant passed to Host.Reset is expected back as gameManager.gnum.
		Assert.Equal(2, gameManager.gnum);
		Assert.Equal(manager.MM_gameName, Scenes.title.text);
		Assert.Same(manager.MM_mainLogoFont, Scenes.title.font);
		Assert.Equal(manager.MM_secondaryColor, Scenes.title.color);
		Assert.Equal(30, size.selfText.fontSize);
		AudioSource music = GameObject.Find("music").GetComponent<AudioSource>();
		Assert.Same(manager.MM_musicAudio, music.clip);
		Assert.True(music.isPlaying);

		// Level 1 is expected to use the assets at gameAssets[2], the same index as the variant
		// chosen by Reset(2).
		Host.Level(1);
		Assert.Same(gameManager.gameAssets[2].blockMaterial, Scenes.loader.blockList[0].objList[0].GetComponent<MeshRenderer>().material);
		Assert.Same(gameManager.gameAssets[2].ballMaterial, Scenes.player.GetComponent<MeshRenderer>().material);
		Assert.Same(gameManager.gameAssets[2].rollingAudio, Scenes.player.rollingNoise.clip);
		Assert.Same(gameManager.gameAssets[2].impactAudio, Scenes.player.impactSounder.GetComponent<AudioSource>().clip);
		Assert.Equal(0.9f, Scenes.finish.mainlight.intensity);
		Assert.Equal(0.7f, Scenes.finish.mainlight.shadowStrength);
	}

	[Fact]
	public void LevelButtonsShowLabelUnlockAndStars()
	{
		Host.Reset(1);
		PlayerPrefs.SetInt("level1beaten", 1);
		Host.Load("Main_Menu");
		// Buttons are zero-based, so index 1 is level 2. The level1beaten flag unlocks it, while
		// index 2 stays locked.
		ProgressManager second = Scenes.buttons[1];
		Assert.Equal("Zone 2", second.selfText.text);
		Assert.Same(gameManager.gameAssets[1].mainButtonFont, second.selfText.font);
		Assert.Equal(gameManager.gameAssets[1].mainButtonColor, second.selfButton.colors.normalColor);
		Assert.True(second.selfButton.interactable);
		Assert.Same(second.stars[0], second.starRating.texture);
		Assert.False(Scenes.buttons[2].selfButton.interactable);

		// Level 1's thresholds are 2200 for three stars and 1400 for two.
		foreach ((int score, int stars) in new[] { (100, 1), (1400, 2), (2200, 3) })
		{
			PlayerPrefs.SetInt("level1hiscore", score);
			Host.Load("Main_Menu");
			// The stars array is indexed by star count. For example, a score of 1400 gives two
			// stars and expects stars[2].
			Assert.Same(Scenes.buttons[0].stars[stars], Scenes.buttons[0].starRating.texture);
		}
	}

	[Fact]
	public void ProgressButtonsBeatAndClearLevels()
	{
		Host.Reset();
		Host.Load("Main_Menu");
		// Beating one level through setInt unlocks only the second button after the menu reloads.
		Scenes.buttons[0].setInt();
		Host.Load("Main_Menu");
		Assert.True(Scenes.buttons[1].selfButton.interactable);
		Assert.False(Scenes.buttons[2].selfButton.interactable);

		// beatAll(5) leaves buttons 0 to 4 unlocked and button 5 locked.
		Scenes.buttons[0].beatAll(5);
		Host.Load("Main_Menu");
		Assert.True(Scenes.buttons[4].selfButton.interactable);
		Assert.False(Scenes.buttons[5].selfButton.interactable);

		Scenes.buttons[0].ClearAll();
		Host.Load("Main_Menu");
		Assert.False(Scenes.buttons[1].selfButton.interactable);
	}

	[Fact]
	public void MenuNavigation()
	{
		Host.Reset();
		Host.Load("Main_Menu");
		Assert.Equal(1f, Scenes.scrollbar.value);
		// This scrollbar position is expected to be restored after returning from a level.
		Scenes.scrollbar.value = 0.3f;
		levelManager menu = Scenes.menu;
		menu.LoadLevel(7);
		Assert.Equal(7, PlayerPrefs.GetInt("currentLevel"));
		Assert.Equal("Main_Level", Application.loadedLevelName);
		Assert.Null(GameObject.Find("LevelManager"));

		// One step passes after LoadMain before the scene name and scrollbar are checked.
		menu.LoadMain();
		Engine.Step(0.02f);
		Assert.Equal("Main_Menu", Application.loadedLevelName);
		Assert.Equal(0.3f, Scenes.scrollbar.value);

		menu.reload();
		Assert.Equal("Main_Level", Application.loadedLevelName);
		menu.Exit();
		Assert.True(Application.quitCalled);
	}

	[Fact]
	public void AdsKeyByPlatformAndVariantThenShowAfterFinish()
	{
		// Each row gives a platform, a variant and the expected keys. Only the matching platform
		// gets a key, Linux gets none, and ads are cached in every case.
		foreach ((RuntimePlatform platform, int variant, string android, string ios) in new (RuntimePlatform, int, string, string)[] {
			(RuntimePlatform.Android, 1, "ANDROID_PUBLISHER_KEY_1", null),
			(RuntimePlatform.IPhonePlayer, 3, null, "IOS_PUBLISHER_KEY_3"),
			(RuntimePlatform.LinuxPlayer, 2, null, null) })
		{
			Host.Reset(variant);
			Application.platform = platform;
			Host.Load("Main_Menu");
			Assert.Equal(android, AdBuddizBinding.androidPublisherKey);
			Assert.Equal(ios, AdBuddizBinding.iosPublisherKey);
			Assert.True(AdBuddizBinding.adsCached);
		}

		// After finish, no ad has shown at 0.5 s. By 1.1 s one ad has shown and the time scale has
		// dropped to 0.
		Host.Level(1);
		Scenes.finish.finish();
		Engine.Step(0.5f);
		Assert.Equal(0, AdBuddizBinding.adsShown);
		Assert.Equal(1f, Time.timeScale);
		Engine.Step(0.6f);
		Assert.Equal(1, AdBuddizBinding.adsShown);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void MenuMazeSpinsAndIsHalved()
	{
		Host.Reset();
		Host.Load("Main_Menu");
		Engine.Step(1f);
		// One second of spin gives 10.2 degrees of yaw, compared to three decimal places. The menu
		// maze is also scaled to half.
		Assert.Equal(10.2f, Scenes.loader.transform.eulerAngles.y, 3);
		Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), Scenes.loader.transform.localScale);

		Host.Level(1);
		Engine.Step(1f);
		// In level 1, boost0's yaw reads -50 after one second.
		Assert.Equal(-50f, GameObject.Find("boost0").transform.eulerAngles.y);
	}
}
