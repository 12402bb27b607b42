/*
 * Plain data holder for one theme: its names, colors, fonts, background, meshes, materials and
 * audio clips. gameManager builds one per field group and stores it in the static gameAssets list.
 * Scripts such as fontGrabber and playerController read fields from the entry at gameManager.gnum.
 * The class has no behaviour beyond its constructor.
 */
using UnityEngine;


public class game {

	public string gameName;
	public string levelName;

	public Color mainButtonColor;
	public Color mainColor;
	public Color secondaryColor;

	public float menuBGAlpha;
	public Texture menuBGTexture;

	public Font mainLogoFont;
	public Font mainButtonFont;
	public Font topUIFont;
	public Font numberFont;
	public Font finishFont;
	public Font scoreFont;
	public Font hiScoreFont;
	public Font endButtonFont;

	public Mesh playerMesh;
	public GameObject decorationObject;
	public Material ballMaterial;
	public Material blockMaterial;

	public AudioClip rollingAudio;
	public AudioClip impactAudio;
	public AudioClip musicAudio;
	public Color tertiaryColor;
	public Color quartColor;
	public Color quintColor;
	public Color mainCam;
	
	/// <summary>
	/// Copies each argument into the field of the same name. Parameters are positional, and the
	/// tertiary, quart and quint colors and mainCam come last, after the audio clips. Callers such
	/// as gameManager.Awake must pass them in exactly this order, or values land in the wrong
	/// fields.
	/// </summary>
	public game(string newgameName, string newlevelName, Color newmainButtonColor, Color newmainColor, Color newsecondaryColor, float newmenuBGAlpha, Texture newmenuBGTexture, Font newmainLogoFont, Font newmainButtonFont, Font newtopUIFont, Font newnumberFont, Font newfinishFont, Font newscoreFont, Font newhiScoreFont, Font newendButtonFont, Mesh newplayerMesh, GameObject newdecorationObject, Material newballMaterial, Material newblockMaterial, AudioClip newrollingAudio, AudioClip newimpactAudio, AudioClip newmusicAudio, Color newtertiaryColor, Color newquartColor, Color newquintcolor, Color newmainCam)
	{
		gameName = newgameName;
		levelName = newlevelName;
		mainButtonColor = newmainButtonColor;
		mainColor = newmainColor;
		secondaryColor = newsecondaryColor;
		menuBGAlpha = newmenuBGAlpha;
		menuBGTexture = newmenuBGTexture;
		mainLogoFont = newmainLogoFont;
		mainButtonFont = newmainButtonFont;
		topUIFont = newtopUIFont;
		numberFont = newnumberFont;
		finishFont = newfinishFont;
		scoreFont = newscoreFont;
		hiScoreFont = newhiScoreFont;
		endButtonFont = newendButtonFont;
		playerMesh = newplayerMesh;
		decorationObject = newdecorationObject;
		ballMaterial = newballMaterial;
		blockMaterial = newblockMaterial;
		rollingAudio = newrollingAudio;
		impactAudio = newimpactAudio;
		musicAudio = newmusicAudio;
		tertiaryColor = newtertiaryColor;
		quartColor = newquartColor;
		quintColor = newquintcolor;
		mainCam = newmainCam;
	}

}
