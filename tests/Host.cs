using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Resets the engine stand-in's shared state and builds the example's scenes.</summary>
static class Host
{
	public static void Reset(int variant = 0)
	{
		PlayerPrefs.DeleteAll();
		gameManager.gameAssets.Clear();
		levelManager.levels.Clear();
		Time.timeScale = 1;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.buildScene = Scenes.Build;
		Application.quitCalled = false;
		Input.axes.Clear();
		Input.acceleration = new Vector3();
		AdBuddizBinding.androidPublisherKey = AdBuddizBinding.iosPublisherKey = null;
		AdBuddizBinding.adsCached = false;
		AdBuddizBinding.adsShown = 0;
		Scenes.variant = variant;
	}

	/// <summary>Loads a scene and runs its first frame.</summary>
	public static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Step(0.02f);
	}

	public static void Level(int level)
	{
		PlayerPrefs.SetInt("currentLevel", level);
		Load("Main_Level");
	}
}
