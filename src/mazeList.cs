/*
 * Serializable row of GameObjects; mazeLoader and mazeIntegerize hold grids of these rows.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class mazeList {
	public List<GameObject> objList = new List<GameObject>();
}
