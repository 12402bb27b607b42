using UnityEngine;

public class scaleMainMenu : MonoBehaviour {
	
	// Use this for initialization
	
	void Start () 
	{

		// Halves the scale on every axis, replacing any scale set beforehand.
		gameObject.transform.localScale= new Vector3(.5f, .5f, .5f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
