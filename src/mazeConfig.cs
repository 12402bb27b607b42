using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// With Read_Maze set, converts a 24 by 24 block grid into codes by height above the maze: 1 at -0.4,
/// 2 above 2, 0 at 0.5.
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
					// Heights are read above the maze's own, with room for float rounding.
					float y = GetComponent<mazeIntegerize>().objList[i].objList[n].transform.position.y - transform.position.y;
					if (Mathf.Abs(y + .4f) < .01f)
					{
						mazePosList[i].intList.Add (1);
					}
					if (y > 2)
					{
						mazePosList[i].intList.Add (2);
					}
					if (Mathf.Abs(y - .5f) < .01f)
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
