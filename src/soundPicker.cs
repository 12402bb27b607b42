/*
 * Assigns an AudioSource clip on Start according to the object's name, from the asset set selected
 * by gameManager.gnum; only the music object also starts playing.
 */
using UnityEngine;

public class soundPicker : MonoBehaviour 
{
	
	// Use this for initialization
	
	void Start () 
	{
		// Objects with any other name keep their existing clip.
		if (gameObject.name == "ImpactSound") 
		{
			gameObject.GetComponent<AudioSource>().clip = gameManager.gameAssets[gameManager.gnum].impactAudio;
		}
		if (gameObject.name == "music") 
		{
			gameObject.GetComponent<AudioSource>().clip = gameManager.gameAssets[gameManager.gnum].musicAudio;
			gameObject.GetComponent<AudioSource>().Play();
		}
		
		if (gameObject.name == "Player") 
		{
			gameObject.GetComponent<AudioSource>().clip = gameManager.gameAssets[gameManager.gnum].rollingAudio;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
