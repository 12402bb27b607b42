/*
 * Builds the current level from one shared 24 by 24 block grid. Awake takes the level index from
 * PlayerPrefs, or 0 in Main_Menu, and moves this object to that maze. It then lowers or removes
 * blocks by the maze's codes and spawns boost pickups. Start runs moveFinishLine to place the
 * finish line.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class mazeLoader : MonoBehaviour {

	public GameObject finishLine;
	public GameObject exitButton;
	public GameObject panel22;
	public GameObject panel21;


	public List<GameObject> mazes = new List<GameObject>();
	public List<mazeList> blockList = new List<mazeList>();

	public List<boostList> boostPos = new List<boostList>();

	public GameObject boostPickup;

	public List<Transform> finishLines = new List<Transform>();


	private int currentLevel;
	private int i;
	private int n;


	private int b;
	
	// Use this for initialization
	void Awake () {
		if (Application.loadedLevelName != "Main_Menu")
		{
			currentLevel = PlayerPrefs.GetInt("currentLevel");
		}
		else
		{
			currentLevel = 0;
		}
		gameObject.transform.position = mazes[currentLevel].transform.position;
		for (i = 0; i < 24; i ++)
		{
			for (n = 0; n < 24; n ++)
			{
				// Code 1 lowers a block by 0.9 along this object's up axis, code 2 destroys it,
				// and code 0 leaves it in place. The codes are read here in Awake, so they must
				// already be stored in the maze's serialized mazePosList.
				if (mazes[currentLevel].GetComponent<mazeConfig>().mazePosList[i].intList[n] == 1)
				{
					blockList[i].objList[n].transform.Translate(0f, -.9f, 0f, gameObject.transform);
				}
				if (mazes[currentLevel].GetComponent<mazeConfig>().mazePosList[i].intList[n] == 2)
				{
					Destroy(blockList[i].objList[n]);
				}
			}
		}


		b = boostPos[currentLevel].objList.Count;
		for (int a = 0; a < b; a ++)
		{
			GameObject thisBoost = Instantiate(boostPickup, boostPos[currentLevel].objList[a].transform.position, Quaternion.identity) as GameObject;
			thisBoost.name = "boost" + a;
			// Copies the marker's boostnumber to the spawned pickup's child boostAttr, which
			// playerController reads on trigger.
			GameObject.Find("boost" + a).GetComponentInChildren<boostAttr>().boostnumber = boostPos[currentLevel].objList[a].GetComponent<boostAttr>().boostnumber;
		}

	}
	
	public void resume () {
		Time.timeScale = 1;
	}

	void Start ()
	{
		StartCoroutine("moveFinishLine");
	}

	public IEnumerator moveFinishLine ()
	{
		// This wait uses scaled time, so it does not end while timeScale is 0.
		yield return new WaitForSeconds (1);
		finishLine.transform.position = finishLines[currentLevel].transform.position;
		if (currentLevel == 21)
		{
			Time.timeScale = 0;
			exitButton.gameObject.SetActive(false);
			panel21.gameObject.SetActive(true);
		}
		if (currentLevel == 22)
		{
			Time.timeScale = 0;
			exitButton.gameObject.SetActive(false);
			panel22.gameObject.SetActive(true);
		}


	}
}
