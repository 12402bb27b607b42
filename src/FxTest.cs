/*
 * Makes its camera render a depth texture and holds the frame rate at 60.
 */
using UnityEngine;

[SelectionBase]
public class FxTest : MonoBehaviour {
	

	void Start() {
		GetComponent<Camera>().depthTextureMode = DepthTextureMode.Depth;
	}

	void Update () {
		if(Application.targetFrameRate != 60)
			Application.targetFrameRate = 60;
	}


}
