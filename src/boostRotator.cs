using UnityEngine;

/// <summary>
/// Spins a boost pickup at 50 degrees per second.
/// </summary>
public class boostRotator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate(0, Time.deltaTime * -50, 0);
	}
}
