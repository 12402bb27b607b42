/*
 * Checks the level scripts through the example's scenes. Each fact calls Host.Reset to clear the
 * shared static state, builds a level or a bare maze, then steps frames and sends triggers by
 * hand. The asserts cover block placement, finish-line timing, tutorial pauses, maze reading, ball
 * control, boosts, the countdown, scoring, camera setup and the FxPro helpers. The state is
 * static, so Host turns off parallel test runs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LevelBuildAdjustsBlocksAndSpawnsBoosts()
	{
		Host.Reset();
		Host.Level(3);
		mazeConfig maze = Scenes.loader.mazes[3].GetComponent<mazeConfig>();
		// After the build, the loader stands where maze 3 stands.
		Assert.Equal(Scenes.loader.mazes[3].transform.position, Scenes.loader.transform.position);
		for (int i = 0; i < 24; i++)
			for (int n = 0; n < 24; n++)
			{
				GameObject block = Scenes.loader.blockList[i].objList[n];
				int code = maze.mazePosList[i].intList[n];
				// Code 2 blocks are taken out of the scene, and code 1 blocks drop to y = -0.4.
				// All other blocks stay at 0.5, checked to four decimals.
				Assert.Equal(code == 2, !Engine.objects.Contains(block));
				Assert.Equal(code == 1 ? -0.4f : 0.5f, block.transform.position.y, 4);
			}
		GameObject boost = GameObject.Find("boost0");
		Assert.Equal(new Vector3(10, 0.5f, 0), boost.transform.position);
		// Level 3 gives 1 + 3 % 3 = 1.
		Assert.Equal(1, boost.GetComponentInChildren<boostAttr>().boostnumber);

		// A menu reload aligns the loader with maze 0 instead.
		Host.Load("Main_Menu");
		Assert.Equal(Scenes.loader.mazes[0].transform.position, Scenes.loader.transform.position);
	}

	[Fact]
	public void FinishLineMovesAndTutorialPauses()
	{
		Host.Reset();
		Host.Level(21);
		// After 0.52 s of frames the finish line has not moved; by 1.12 s it stands at the level's
		// spot.
		Engine.Step(0.5f);
		Assert.Equal(new Vector3(1000, 0.5f, 0), Scenes.loader.finishLine.transform.position);
		Engine.Step(0.6f);
		Assert.Equal(Scenes.loader.finishLines[21].position, Scenes.loader.finishLine.transform.position);
		Assert.Equal(0f, Time.timeScale);
		// Level 21 pauses time, shows panel21 and hides the exit button, and resume sets timeScale
		// back to 1.
		Assert.True(Scenes.loader.panel21.activeSelf);
		Assert.False(Scenes.loader.exitButton.activeSelf);
		Scenes.loader.resume();
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void MazeReadingTurnsHeightsIntoCodes()
	{
		// A maze at the ground, and one raised so its block heights carry float rounding.
		foreach (float floor in new[] { 0f, 10.1f })
		{
			Host.Reset();
			GameObject maze = new GameObject("Maze");
			maze.transform.position = new Vector3(0, floor, 0);
			mazeIntegerize grid = maze.AddComponent<mazeIntegerize>();
			mazeConfig config = maze.AddComponent<mazeConfig>();
			config.Read_Maze = true;
			// The heights -0.4, 0.5 and 3 should read as codes 1, 0 and 2, repeating along i + n.
			float[] heights = { -0.4f, 0.5f, 3f };
			for (int i = 0; i < 24; i++)
			{
				grid.objList.Add(new mazeList());
				config.mazePosList.Add(new mazeIntList());
				for (int n = 0; n < 24; n++)
				{
					GameObject block = new GameObject("Block");
					block.transform.position = new Vector3(n, floor + heights[(i + n) % 3], i);
					grid.objList[i].objList.Add(block);
				}
			}
			// One frame lets both scripts run Awake and Start, which fill mazePosList.
			Engine.Step(0.02f);
			int[] codes = { 1, 0, 2 };
			for (int i = 0; i < 24; i++)
				Assert.Equal(Enumerable.Range(0, 24).Select(n => codes[(i + n) % 3]), config.mazePosList[i].intList);
		}
	}

	[Fact]
	public void BallControlPushesSoundsAndIsFollowed()
	{
		Host.Reset();
		Host.Level(1);
		Rigidbody ball = Scenes.player.GetComponent<Rigidbody>();
		Vector3 offset = Scenes.cam.transform.position - ball.transform.position;
		Input.axes["Horizontal"] = 1;
		Input.acceleration = new Vector3(0, 1, 0);
		Engine.Step(0.5f);
		// The test expects a 0.5 s frame with these inputs to leave x velocity 10 and z velocity
		// 0.5.
		Assert.Equal(10f, ball.velocity.x, 4);
		Assert.Equal(0.5f, ball.velocity.z, 4);
		Assert.Equal(ball.transform.position + offset, Scenes.cam.transform.position);

		AudioSource impact = Scenes.player.impactSounder.GetComponent<AudioSource>();
		Input.axes.Clear();
		Input.acceleration = new Vector3();
		// Speed 8 sets the rolling volume to 0.8 with no impact; dropping to 4 in the next frame
		// plays the impact sound.
		ball.velocity = new Vector3(8, 0, 0);
		Engine.Step(0.02f);
		Assert.Equal(0.8f, Scenes.player.rollingNoise.volume, 4);
		Assert.False(impact.isPlaying);
		ball.velocity = new Vector3(4, 0, 0);
		Engine.Step(0.02f);
		Assert.True(impact.isPlaying);
	}

	[Fact]
	public void BoostsAddShowAndSpend()
	{
		Host.Reset();
		Host.Level(2);
		playerController player = Scenes.player;
		GameObject pickup = GameObject.Find("boost0");
		// Level 2's marker gives 1 + 2 % 3 = 3 boosts, shown as three arrows, and the pickup
		// disappears.
		player.gameObject.SendMessage("OnTriggerEnter", pickup.GetComponentInChildren<Collider>());
		Assert.Equal(3, playerController.boostCount);
		Assert.Equal("Boost\n►►►", player.boostText.text);
		Assert.True(player.boostButton.gameObject.activeSelf && player.boostButton.interactable);
		Assert.Null(GameObject.Find("boost0"));

		Rigidbody ball = player.GetComponent<Rigidbody>();
		ball.velocity = new Vector3(2, 0, 0);
		// Each boost removes one arrow; here x velocity goes from 2 to 5. After the third boost
		// the button is disabled and the arrows are gone.
		player.boost();
		Assert.Equal("Boost\n►►", player.boostText.text);
		Assert.Equal(5f, ball.velocity.x);
		player.boost();
		player.boost();
		Assert.False(player.boostButton.interactable);
		Assert.Equal("Boost", player.boostText.text);
	}

	[Fact]
	public void CountdownEndsTheLevelOnBase()
	{
		Host.Reset();
		Host.Level(4);
		// The countdown starts at 30; a 1 s frame shows 29.
		Assert.Equal("30", Scenes.cam.timeText.text);
		Assert.Equal("4", Scenes.cam.levelNumber.text);
		Engine.Step(1f);
		Assert.Equal("29", Scenes.cam.timeText.text);

		GameObject floor = new GameObject("Base") { tag = "base" };
		// Touching a base collider does not end the level at once. The next frame shows 0, plays
		// the lose sound, opens EndMenu and leaves the level unbeaten.
		Scenes.player.gameObject.SendMessage("OnTriggerEnter", floor.AddComponent<Collider>());
		Assert.False(Scenes.finish.EndMenu.activeSelf);
		Engine.Step(1f);
		Assert.Equal("0", Scenes.cam.timeText.text);
		Assert.True(Scenes.cam.loseSound.isPlaying);
		Assert.True(Scenes.finish.EndMenu.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("level4beaten"));
	}

	[Fact]
	public void WinStoresScoreAndKeepsTheBest()
	{
		// Each tuple is a stored high score (0 meaning none) and whether the high-score text
		// should appear. A win scores 3000, so only 2000 is beaten, and the stored best ends at
		// 3000 every time.
		foreach ((int before, bool newBest) in new[] { (0, false), (2000, true), (3000, false) })
		{
			Host.Reset();
			if (before > 0)
				PlayerPrefs.SetInt("level5hiscore", before);
			Host.Level(5);
			Scenes.finish.gameObject.SendMessage("OnTriggerEnter", Scenes.player.GetComponent<Collider>());
			Assert.True(Scenes.finish.winSound.isPlaying);
			Assert.Equal(1, PlayerPrefs.GetInt("level5beaten"));
			Assert.True(Scenes.finish.EndMenu.activeSelf);
			Assert.False(Scenes.finish.TopMenu.activeSelf);
			Assert.Equal("3000", Scenes.finish.ScoreText.text);
			Assert.Equal(newBest, Scenes.finish.HiScoreText.gameObject.activeSelf);
			Assert.Equal(3000, PlayerPrefs.GetInt("level5hiscore"));
		}
	}

	[Fact]
	public void CameraRendersDepthAt60()
	{
		Host.Reset();
		// targetFrameRate is static and Host.Reset leaves it alone, so it is set here for the
		// level build to change to 60.
		Application.targetFrameRate = -1;
		Host.Level(1);
		Assert.Equal(DepthTextureMode.Depth, Scenes.cam.GetComponent<Camera>().depthTextureMode);
		Assert.Equal(60, Application.targetFrameRate);
	}

	[Fact]
	public void FxProSingletonAndQuality()
	{
		Assert.Same(FxProNS.Singleton<Text>.Instance, FxProNS.Singleton<Text>.Instance);
		// The four quality levels must keep the values 0 to 3 in this order.
		Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { FxProNS.EffectsQuality.High, FxProNS.EffectsQuality.Normal, FxProNS.EffectsQuality.Fast, FxProNS.EffectsQuality.Fastest }.Select(q => (int)q));
	}
}
