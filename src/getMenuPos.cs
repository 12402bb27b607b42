/*
 * Restores the level menu scrollbar to the position that levelManager.LoadLevel saved, if one
 * exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class getMenuPos : MonoBehaviour {

	public float menuPos;
	public Scrollbar menuScrollbar;

	// Use this for initialization
	void Start () {
	
		if (PlayerPrefs.HasKey("menuPos"))
		{
			menuScrollbar.value = PlayerPrefs.GetFloat("menuPos");
		}
	}
}
