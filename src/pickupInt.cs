using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// When maxSize is 1, sets the font size per variant from MenuSizes, which needs an entry for each
/// gnum.
/// </summary>
public class pickupInt : MonoBehaviour {

	public Text selfText;
	public int maxSize;

	public List<int> MenuSizes = new List<int>();

	// Use this for initialization
	void Start () {
		if (maxSize == 1)
		{
			selfText.fontSize = MenuSizes[gameManager.gnum];
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
