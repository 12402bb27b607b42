/*
 * Sets up a level-select button or label from saved progress and the current asset set. Start
 * unlocks the button when the previous level is saved as beaten, picks a star texture from the
 * saved high score, and, for each flag equal to 1, restyles the button or picks a font. Public
 * methods write or wipe saved keys.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ProgressManager : MonoBehaviour
{
	public Button selfButton;
	public int thisLevel;

	public List<Texture> stars = new List<Texture>();
	public RawImage starRating;
	private Color tempColor;

	public Text selfText;
	public int mainlogo;
	public int mainButton;
	public int topUI;
	public int number;
	public int finish;
	public int score;
	public int hiScore;
	public int endButton;

	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1.0f;

		// Missing keys read as 0, so unplayed levels keep the button's configured state.
		if (PlayerPrefs.GetInt("level" + (thisLevel - 1).ToString() + "beaten") == 1)
		{
			selfButton.interactable = true;
			starRating.texture = stars[0];
		}

		// The checks run in ascending order so the highest rating met overrides the others; the
		// two-star and three-star tests are inclusive.
		int hs = PlayerPrefs.GetInt("level" + thisLevel.ToString() + "hiscore");
		if (hs > 0) { starRating.texture = stars[1]; }
		// levels[0] is a placeholder, so the list index equals the level number.
		if (hs >= levelManager.levels[thisLevel].twostar) { starRating.texture = stars[2]; }
		if (hs >= levelManager.levels[thisLevel].threestar) { starRating.texture = stars[3]; }


		if (mainButton == 1)
		{
			selfText.font = gameManager.gameAssets[gameManager.gnum].mainButtonFont;
			selfText.text = gameManager.gameAssets[gameManager.gnum].levelName + " " + thisLevel.ToString();

			ColorBlock cb = selfButton.colors;
			tempColor = gameManager.gameAssets[gameManager.gnum].mainButtonColor;
			cb.normalColor = tempColor;
			// Disabled drops each channel by 0.3 and alpha by 0.5, and highlighted adds 0.7 back
			// with full alpha; for example, red 0.5 gives 0.2 disabled and 0.9 highlighted.
			float r = tempColor.r - 0.3f;
			float g = tempColor.g - 0.3f;
			float b = tempColor.b - 0.3f;
			float a = tempColor.a - 0.5f;

			cb.disabledColor = new Color(r, g, b, a);
			r = r + 0.7f;
			g = g + 0.7f;
			b = b + 0.7f;
			a = 1.0f;
			cb.highlightedColor = new Color(r, g, b, a);

			selfButton.colors = cb;
		}

		// Several flags can be 1 at once, and the last matching assignment sets the font.
		if (topUI == 1)
		{
			selfText.font = gameManager.gameAssets[gameManager.gnum].topUIFont;
		}
		if (number == 1)
		{
			selfText.font = gameManager.gameAssets[gameManager.gnum].numberFont;
		}
		if (finish == 1)
			selfText.font = gameManager.gameAssets[gameManager.gnum].finishFont;
		if (score == 1)
			selfText.font = gameManager.gameAssets[gameManager.gnum].scoreFont;
		if (hiScore == 1)
			selfText.font = gameManager.gameAssets[gameManager.gnum].hiScoreFont;
		if (endButton == 1)
			selfText.font = gameManager.gameAssets[gameManager.gnum].endButtonFont;

	}

	public void setInt()
	{
		PlayerPrefs.SetInt("level1beaten",1);
	}
	public void beatAll(int int_SelectedLevel)
	{
		// Marks levels 1 to int_SelectedLevel - 1 beaten; for example, 4 writes keys for levels 1,
		// 2 and 3.
		for (int i = 1; i < int_SelectedLevel; i++)
		{
			PlayerPrefs.SetInt("level" + i.ToString() + "beaten", 1);
		}
	}

	public void ClearAll()
	{
		// Erases every saved key, including high scores and currentLevel.
		PlayerPrefs.DeleteAll();
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
