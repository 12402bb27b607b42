using UnityEngine;

/// <summary>
/// Spins the menu level display about the vertical axis at 10 degrees per second.
/// </summary>
public class menuLevelSpinner : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate(Vector3.up * Time.deltaTime * 10);
	}
}
