using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// With Read_Maze set, converts a 24 by 24 block grid into codes: 1 at y of -0.4, 2 above 2, 0 at
/// 0.5.
/// </summary>
public class mazeConfig : MonoBehaviour {

	public bool Read_Maze;

	public List<mazeIntList> mazePosList = new List<mazeIntList>();

	int n;
	int i;
	// Use this for initialization
	void Start () {
		if (Read_Maze)
		{
			for (i = 0; i < 24; i ++)
			{
				for (n = 0; n < 24; n ++)
				{
					// Exact float comparisons; a block at any other height adds no entry and
					// shifts the rest of the row, which mazeLoader then reads by index.
					if (GetComponent<mazeIntegerize>().objList[i].objList[n].transform.position.y == -.4f)
					{
						mazePosList[i].intList.Add (1);
					}
					if (GetComponent<mazeIntegerize>().objList[i].objList[n].transform.position.y > 2)
					{
						mazePosList[i].intList.Add (2);
					}
					if (GetComponent<mazeIntegerize>().objList[i].objList[n].transform.position.y == .5f)
					{
						mazePosList[i].intList.Add (0);
					}
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
