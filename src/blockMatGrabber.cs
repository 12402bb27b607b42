using UnityEngine;

[SelectionBase]
public class blockMatGrabber : MonoBehaviour
{
	void Start()
	{
		// Needs a MeshRenderer on this object; the material comes from the current theme.
		gameObject.GetComponent<MeshRenderer>().material = gameManager.gameAssets[gameManager.gnum].blockMaterial;
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
