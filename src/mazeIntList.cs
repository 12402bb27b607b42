/*
 * One grid row of block codes, filled by mazeConfig and read by mazeLoader.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class mazeIntList {
	
	public List<int> intList = new List<int>();
}
