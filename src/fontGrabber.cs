/*
 * Styles one UI element once in Start, from the current theme's entry
 * gameManager.gameAssets[gameManager.gnum]. Inspector int flags set to 1, and the object's tag,
 * choose which blocks run. Several blocks may apply, and a later block overwrites the font or
 * color set by an earlier one. gameManager.Awake must have set gnum and filled the list before
 * this Start runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class fontGrabber : MonoBehaviour {
	
	public Text selfText;
	public int mainlogo;
	public int boostButton;
	public int topUI;
	public int number;
	public int finish;
	public int score;
	public int hiScore;
	public int endButton;
	public RawImage selfimage;
	private Color tempColor;
	public Button selfButton;

	// Use this for initialization
	void Start () {
		if (mainlogo == 1)
		{
			selfText.font = gameManager.gameAssets[gameManager.gnum].mainLogoFont;
			selfText.text = gameManager.gameAssets[gameManager.gnum].gameName;
		}
		if (this.gameObject.tag == "Title")
		{
			selfText.color = gameManager.gameAssets[gameManager.gnum].secondaryColor;
		}
		// normalColor is the theme color. Disabled takes 0.3 from each channel and 0.5 from alpha.
		// Highlighted then adds 0.7 back with alpha 1. For example, a channel of 0.5 becomes 0.2
		// when disabled and 0.9 when highlighted.
		if (boostButton == 1)
		{
			ColorBlock cb = selfButton.colors;
			tempColor = gameManager.gameAssets[gameManager.gnum].mainButtonColor;
			cb.normalColor = tempColor;
			
			float tempR = tempColor.r;
			float tempG = tempColor.g;
			float tempB = tempColor.b;
			float tempA = tempColor.a;
			
			tempR = tempColor.r - .3f;
			tempG = tempColor.g - .3f;
			tempB = tempColor.b - .3f;
			tempA = tempColor.a - .5f;
			cb.disabledColor = new Color(tempR, tempG, tempB, tempA);
			
			tempR = tempR + .7f;
			tempG = tempG + .7f;
			tempB = tempB + .7f;
			tempA = 1f;
			cb.highlightedColor = new Color(tempR, tempG, tempB, tempA);
			
			// ColorBlock is a struct, so the edited copy must be assigned back before the button
			// changes.
			selfButton.colors = cb;
		}
		if (topUI == 1)
		{
			selfText.font = gameManager.gameAssets[gameManager.gnum].topUIFont;
			selfText.color = gameManager.gameAssets[gameManager.gnum].mainColor;
		}
		if (this.gameObject.tag == "LevelText")
		{
			selfText.text = gameManager.gameAssets[gameManager.gnum].levelName + ":";
		}
		if (number == 1)
		{
			selfText.font = gameManager.gameAssets[gameManager.gnum].numberFont;
			selfText.color = gameManager.gameAssets[gameManager.gnum].tertiaryColor;
		}
		if (finish == 1)
		{
			selfText.font = gameManager.gameAssets[gameManager.gnum].finishFont;
			selfText.color = gameManager.gameAssets[gameManager.gnum].mainColor;
		}
		if (score == 1)
		{
			selfText.font = gameManager.gameAssets[gameManager.gnum].scoreFont;
			selfText.color = gameManager.gameAssets[gameManager.gnum].quartColor;
		}
		if (hiScore == 1)
		{
			selfText.font = gameManager.gameAssets[gameManager.gnum].hiScoreFont;
			selfText.color = gameManager.gameAssets[gameManager.gnum].tertiaryColor;
		}
		if (endButton == 1)
		{
			selfText.font = gameManager.gameAssets[gameManager.gnum].endButtonFont;
		}
		// The image shows the theme texture tinted plain white, and only its alpha comes from
		// menuBGAlpha.
		if (this.gameObject.tag == "MenuBG")
		{
			selfimage.texture = gameManager.gameAssets[gameManager.gnum].menuBGTexture;
			Color tempRectColor = selfimage.color;
			tempColor = new Color (1, 1, 1, (gameManager.gameAssets[gameManager.gnum].menuBGAlpha));
			tempRectColor = tempColor;
			selfimage.color = tempRectColor;
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
