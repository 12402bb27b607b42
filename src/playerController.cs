/*
 * Moves the player ball and manages boosts. Start applies the theme's ball material and sounds and
 * resets the static boostCount. FixedUpdate sets rolling and impact sounds from the ball's speed,
 * then pushes it by the keyboard axes and, when enabled, by device tilt. Boost pickups raise
 * boostCount and the boost button spends it, and both rebuild its label.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerController : MonoBehaviour {



	private float speedX;
	private float speedZ;
	public float maxSpeed;
	public bool tiltSteerActive = true;
	public int tiltSpeed = 1;

	public AudioSource rollingNoise;
	public GameObject impactSounder;

	private float previousVelocity;
	private float currentVelocity;

	public static int boostCount;
	public Button boostButton;
	public Text boostText;
	public Text tempText;
	public AudioSource boostAudio;

	// Use this for initialization
	void Start () {
		boostCount = 0;
		gameObject.GetComponent<MeshRenderer>().material = gameManager.gameAssets[gameManager.gnum].ballMaterial;
		rollingNoise.clip = gameManager.gameAssets[gameManager.gnum].rollingAudio;
		impactSounder.GetComponent<AudioSource>().clip = gameManager.gameAssets[gameManager.gnum].impactAudio;
		gameObject.GetComponent<AudioSource>().Play();
	}

	void FixedUpdate ()
	{
		currentVelocity = GetComponent<Rigidbody>().velocity.magnitude;

		// Volume reaches 1 at half of maxSpeed; for example, maxSpeed 10 and a speed of 5 give a
		// volume of 1.
		rollingNoise.volume = (currentVelocity / maxSpeed) * 2;
		// An impact is a speed drop of more than 3 between two physics steps.
		if (currentVelocity < previousVelocity - 3)
		{
			impactSounder.GetComponent<AudioSource>().Play();
		}
		previousVelocity = currentVelocity;






		Vector3 movement = new Vector3 (Input.GetAxis ("Horizontal") * 20, 0f, Input.GetAxis ("Vertical") * 20);
		
		GetComponent<Rigidbody>().AddForce (movement);

		if (tiltSteerActive)
		{
			speedZ = Input.acceleration.y * tiltSpeed;
			speedX = Input.acceleration.x * tiltSpeed;
			Vector3 tilt = new Vector3 (speedX, 0f, speedZ);
			
			GetComponent<Rigidbody>().AddForce (tilt);
		}
	}

	public void boost ()
	{
		boostCount--;
		tempText.text = "►";
		// The label shows one arrow per remaining boost, so a count of 3 gives three arrows.
		for (int i = 1; i<boostCount; i++)
		{
			tempText.text = tempText.text + "►";
		}
		boostText.text = "Boost\n" + tempText.text;
		// The impulse is 1.5 times the horizontal velocity, so with a mass of 1 the horizontal
		// velocity becomes 2.5 times what it was.
		Vector3 boostForce = new Vector3 (GetComponent<Rigidbody>().velocity.x * 1.5f, 0f, GetComponent<Rigidbody>().velocity.z * 1.5f);
		
		GetComponent<Rigidbody>().AddForce (boostForce, ForceMode.Impulse);
		
		if (boostCount == 0)
		{
			boostButton.interactable = false;
			boostText.text = "Boost";
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "boost")
		{
			boostAudio.Play();
			boostButton.gameObject.SetActive(true);
			boostButton.interactable = true;
			boostCount = boostCount + other.GetComponent<boostAttr>().boostnumber;
			tempText.text = "►";
			for (int i = 1; i<boostCount; i++)
			{
				tempText.text = tempText.text + "►";
			}
			boostText.text = "Boost\n" + tempText.text;
			// The trigger collider sits on a child of the pickup, so the parent is destroyed to
			// remove the whole pickup.
			Destroy(other.transform.parent.gameObject);
		}
		if (other.tag == "base")
		{
			// Setting the time to 1 makes gameController's timer reach 0 on its next tick and
			// finish the level.
			gameController.currentTime = 1;
		}
	}

}
