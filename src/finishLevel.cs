/*
 * Ends a level when something enters its trigger. It plays a sound, marks the level saved under
 * currentLevel as beaten, swaps to the end menu and stores the score. An ad follows a second
 * later, and then the game pauses.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class finishLevel : MonoBehaviour {

    public GameObject level;
    public GameObject TopMenu;
    public GameObject EndMenu;
    public Text ScoreText;
    public Text HiScoreText;

	private int loadlevel;
	public Light mainlight;
	public AudioSource winSound;

	// Use this for initialization
	void Start () 
    {
		loadlevel = PlayerPrefs.GetInt("currentLevel");
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

    void OnTriggerEnter(Collider other)
    {
		winSound.Play();
        PlayerPrefs.SetInt("level" + loadlevel.ToString() + "beaten", 1);
		finish ();
    }

	public IEnumerator adPause()
	{
		// WaitForSeconds uses scaled time, so the wait must finish before timeScale is zeroed
		// below.
		yield return new WaitForSeconds (1.0f);
		AdBuddizBinding.ShowAd ();
		Time.timeScale = 0.0f;
	}

    public void finish()
    {
		mainlight.intensity = 0.5f;
		StartCoroutine ("adPause");
        EndMenu.gameObject.SetActive(true);
        TopMenu.gameObject.SetActive(false);
        level.gameObject.SetActive(false);

		// For example, a currentTime of 42 gives a score of 4200.
		int score = gameController.currentTime * 100;
        ScoreText.text = score.ToString();

		// A first finish saves the score without showing the new-record text.
		if (PlayerPrefs.HasKey("level" + loadlevel.ToString() + "hiscore"))
		{
			if (score > PlayerPrefs.GetInt("level" + loadlevel.ToString() + "hiscore"))
			{
				HiScoreText.gameObject.SetActive(true);

				PlayerPrefs.SetInt("level" + loadlevel.ToString() + "hiscore", score);
			}
		}
		else
		{
			PlayerPrefs.SetInt("level" + loadlevel.ToString() + "hiscore", score);

		}

    }
}
