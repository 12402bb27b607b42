/*
 * Holds how many boosts a pickup grants; mazeLoader copies it and playerController adds it.
 */
using UnityEngine;

public class boostAttr : MonoBehaviour {

	public int boostnumber;

}
