/*
 * Holds a maze's block objects as rows, which mazeConfig reads into codes.
 */
using UnityEngine;
using System.Collections.Generic;

public class mazeIntegerize : MonoBehaviour {
	
	public List<mazeList> objList = new List<mazeList>();
}
