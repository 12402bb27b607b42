/*
 * Serializable holder for a list of game objects, editable in the inspector.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class boostList
{
	public List<GameObject> objList = new List<GameObject>();

	

}
