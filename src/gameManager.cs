/*
 * Gathers inspector-assigned theme assets into static state that scripts in any scene read. Four
 * prefixed field groups hold the same set of values. Awake copies gameNum into the static gnum and
 * builds one game per group into gameAssets. fontGrabber, playerController, pickupLightAttr and
 * others then index gameAssets, or their own per-theme lists, with gnum. This Awake must therefore
 * run before their Start.
 */
using UnityEngine;
using System.Collections.Generic;



public class gameManager : MonoBehaviour {

	/// <summary>
	/// Static theme index shared by all scripts. levelManager.Start also uses it to choose an ad
	/// publisher key, and per-theme lists use it too. Valid values are 0 to 3, the four entries
	/// Awake adds.
	/// </summary>
	public static int gnum;

	/// <summary>
	/// Inspector choice of theme. It is copied into gnum only in Awake, so a later change has no
	/// effect on gnum.
	/// </summary>
	public int gameNum;
	
	/// <summary>
	/// Values for gameAssets index 0. Each group keeps the field order of the game constructor's
	/// parameters, with the tertiary to mainCam colors last.
	/// </summary>
	public string TM_gameName;
	public string TM_levelName;

	public Color TM_mainButtonColor;
	public Color TM_mainColor;
	public Color TM_secondaryColor;

	public float TM_menuBGAlpha;
	public Texture TM_menuBGTexture;

	public Font TM_mainLogoFont;
	public Font TM_mainButtonFont;
	public Font TM_topUIFont;
	public Font TM_numberFont;
	public Font TM_finishFont;
	public Font TM_scoreFont;
	public Font TM_hiScoreFont;
	public Font TM_endButtonFont;
	
	public Mesh TM_playerMesh;
	public GameObject TM_decorationObject;
	public Material TM_ballMaterial;
	public Material TM_blockMaterial;

	public AudioClip TM_rollingAudio;
	public AudioClip TM_impactAudio;
	public AudioClip TM_musicAudio;
	public Color TM_tertiaryColor;
	public Color TM_quartColor;
	public Color TM_quintColor;
	public Color TM_mainCam;
	
	/// <summary>
	/// Values for gameAssets index 1.
	/// </summary>
	public string FZ_gameName;
	public string FZ_levelName;

	public Color FZ_mainButtonColor;
	public Color FZ_mainColor;
	public Color FZ_secondaryColor;

	public float FZ_menuBGAlpha;
	public Texture FZ_menuBGTexture;

	public Font FZ_mainLogoFont;
	public Font FZ_mainButtonFont;
	public Font FZ_topUIFont;
	public Font FZ_numberFont;
	public Font FZ_finishFont;
	public Font FZ_scoreFont;
	public Font FZ_hiScoreFont;
	public Font FZ_endButtonFont;

	
	public Mesh FZ_playerMesh;
	public GameObject FZ_decorationObject;
	public Material FZ_ballMaterial;
	public Material FZ_blockMaterial;

	public AudioClip FZ_rollingAudio;
	public AudioClip FZ_impactAudio;
	public AudioClip FZ_musicAudio;
	public Color FZ_tertiaryColor;
	public Color FZ_quartColor;
	public Color FZ_quintColor;
	public Color FZ_mainCam;

	/// <summary>
	/// Values for gameAssets index 2.
	/// </summary>
	public string MM_gameName;
	public string MM_levelName;
	
	public Color MM_mainButtonColor;
	public Color MM_mainColor;
	public Color MM_secondaryColor;

	public float MM_menuBGAlpha;
	public Texture MM_menuBGTexture;

	public Font MM_mainLogoFont;
	public Font MM_mainButtonFont;
	public Font MM_topUIFont;
	public Font MM_numberFont;
	public Font MM_finishFont;
	public Font MM_scoreFont;
	public Font MM_hiScoreFont;
	public Font MM_endButtonFont;
	
	public Mesh MM_playerMesh;
	public GameObject MM_decorationObject;
	public Material MM_ballMaterial;
	public Material MM_blockMaterial;

	public AudioClip MM_rollingAudio;
	public AudioClip MM_impactAudio;
	public AudioClip MM_musicAudio;
	public Color MM_tertiaryColor;
	public Color MM_quartColor;
	public Color MM_quintColor;
	public Color MM_mainCam;

	/// <summary>
	/// Values for gameAssets index 3.
	/// </summary>
	public string EE_gameName;
	public string EE_levelName;
	
	public Color EE_mainButtonColor;
	public Color EE_mainColor;
	public Color EE_secondaryColor;

	public float EE_menuBGAlpha;
	public Texture EE_menuBGTexture;

	public Font EE_mainLogoFont;
	public Font EE_mainButtonFont;
	public Font EE_topUIFont;
	public Font EE_numberFont;
	public Font EE_finishFont;
	public Font EE_scoreFont;
	public Font EE_hiScoreFont;
	public Font EE_endButtonFont;
	
	public Mesh EE_playerMesh;
	public GameObject EE_decorationObject;
	public Material EE_ballMaterial;
	public Material EE_blockMaterial;

	public AudioClip EE_rollingAudio;
	public AudioClip EE_impactAudio;
	public AudioClip EE_musicAudio;
	public Color EE_tertiaryColor;
	public Color EE_quartColor;
	public Color EE_quintColor;
	public Color EE_mainCam;


	/// <summary>
	/// Static, so it outlives scene loads. Awake appends to it, so each run of Awake adds four more
	/// entries after any already there.
	/// </summary>
	public static List<game> gameAssets = new List<game>();

	// Use this for initialization
	void Awake () {
		// gnum and the list are both ready when other scripts' Start runs in this scene.
		gnum = gameNum;

		// The order of these Add calls fixes each theme's index. Reordering them changes which
		// theme a given gnum selects, and also the per-theme list entries and ad keys picked by
		// the same number.
		gameAssets.Add (new game(TM_gameName, TM_levelName, TM_mainButtonColor, TM_mainColor, TM_secondaryColor, TM_menuBGAlpha, TM_menuBGTexture, TM_mainLogoFont, TM_mainButtonFont, TM_topUIFont, TM_numberFont, TM_finishFont, TM_scoreFont, TM_hiScoreFont, TM_endButtonFont, TM_playerMesh, TM_decorationObject, TM_ballMaterial, TM_blockMaterial, TM_rollingAudio, TM_impactAudio, TM_musicAudio, TM_tertiaryColor, TM_quartColor, TM_quintColor, TM_mainCam));
		gameAssets.Add (new game(FZ_gameName, FZ_levelName, FZ_mainButtonColor, FZ_mainColor, FZ_secondaryColor, FZ_menuBGAlpha, FZ_menuBGTexture, FZ_mainLogoFont, FZ_mainButtonFont, FZ_topUIFont, FZ_numberFont, FZ_finishFont, FZ_scoreFont, FZ_hiScoreFont, FZ_endButtonFont, FZ_playerMesh, FZ_decorationObject, FZ_ballMaterial, FZ_blockMaterial, FZ_rollingAudio, FZ_impactAudio, FZ_musicAudio, FZ_tertiaryColor, FZ_quartColor, FZ_quintColor, FZ_mainCam));
		gameAssets.Add (new game(MM_gameName, MM_levelName, MM_mainButtonColor, MM_mainColor, MM_secondaryColor, MM_menuBGAlpha, MM_menuBGTexture, MM_mainLogoFont, MM_mainButtonFont, MM_topUIFont, MM_numberFont, MM_finishFont, MM_scoreFont, MM_hiScoreFont, MM_endButtonFont, MM_playerMesh, MM_decorationObject, MM_ballMaterial, MM_blockMaterial, MM_rollingAudio, MM_impactAudio, MM_musicAudio, MM_tertiaryColor, MM_quartColor, MM_quintColor, MM_mainCam));
		gameAssets.Add (new game(EE_gameName, EE_levelName, EE_mainButtonColor, EE_mainColor, EE_secondaryColor, EE_menuBGAlpha, EE_menuBGTexture, EE_mainLogoFont, EE_mainButtonFont, EE_topUIFont, EE_numberFont, EE_finishFont, EE_scoreFont, EE_hiScoreFont, EE_endButtonFont, EE_playerMesh, EE_decorationObject, EE_ballMaterial, EE_blockMaterial, EE_rollingAudio, EE_impactAudio, EE_musicAudio, EE_tertiaryColor, EE_quartColor, EE_quintColor, EE_mainCam));
	}

	// Update is called once per frame
	void Update () {
	
	}
}
