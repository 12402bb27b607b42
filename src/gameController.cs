/*
 * Runs a level's countdown and keeps this object at the offset from the player measured in Awake.
 * Awake reads the level number saved by levelManager.LoadLevel, starts a 30-second count and sets
 * timeScale to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gameController : MonoBehaviour {

	public GameObject player;

	private Vector3 startingOffset;

	public Text timeText;
	public static int currentTime;
	public finishLevel finishScript;

	private int loadlevel;

	public Text levelNumber;
	public AudioSource loseSound;

	// Use this for initialization
	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		loadlevel = PlayerPrefs.GetInt("currentLevel");
		levelNumber.text = loadlevel.ToString();

		currentTime = 30;

		startingOffset = transform.position - player.transform.position;

		StartCoroutine("timer");

		Time.timeScale = 1;
	}

	void Start ()
	{
	}


	void Update () {
		transform.position = player.transform.position + startingOffset;
	}

	public IEnumerator timer ()
	{
		timeText.text = currentTime.ToString();
		yield return new WaitForSeconds (1.0f);

		while(true)
		{
			currentTime--;
			timeText.text = currentTime.ToString();
			// Finish fires only when the count equals exactly 0. playerController sets currentTime
			// to 1 so that the next tick ends the level.
			if (currentTime == 0)
			{
				loseSound.Play();
				finishScript.finish();
			}
			yield return new WaitForSeconds (1.0f);
		}

	}
}
