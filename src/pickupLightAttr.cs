/*
 * Sets the attached light's intensity and shadow strength from per-theme lists indexed by
 * gameManager.gnum.
 */
using UnityEngine;
using System.Collections.Generic;

public class pickupLightAttr : MonoBehaviour {

	public Light selfLight;
	public List<float> intensity = new List<float>();
	public List<float> shadow = new List<float>();

	// Use this for initialization
	void Start () {
		selfLight.intensity = intensity[gameManager.gnum];
		selfLight.shadowStrength = shadow[gameManager.gnum];
	}

}
