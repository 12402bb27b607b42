using UnityEngine;

public class pickupMaterial : MonoBehaviour {

	// Use this for initialization

	void Start () 
	{
		// Skins this object with the ball material of the selected theme, read once at start.
		GetComponent<MeshRenderer>().material = gameManager.gameAssets[gameManager.gnum].ballMaterial;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
