/*
 * When a collider tagged Player enters this trigger, the player's rigidbody is frozen, the stop
 * audio and passenger animation play, and nine seconds later unfreeze releases the player and
 * hides the passengers; from the trigger onward Update keeps passengerHandle enabled.
 */
using UnityEngine;

public class coinTrigger2 : MonoBehaviour {

	public int score;
	public GameObject stopIn;
	public GameObject truckstartCube;
	public GameObject humans;
	public GameObject pickStop;
	public GameObject Player;
	public PasengerHandle passengerHandle;
	private bool goFrwd;
	public float speed = 1f;
	private float timer;

	void Awake(){
		// Found by name, so Awake overrides any Inspector value; Start needs it found.
		stopIn = GameObject.Find ("stopaudio");
	}

	// Use this for initialization
	void Start () {
		passengerHandle.enabled = false;
		score = 0;
		this.timer = 2f;
		goFrwd = false;
		stopIn.GetComponent<AudioSource> ().Pause ();
	}

	// Update is called once per frame
	void Update () {
		if (goFrwd == true){
			passengerHandle.enabled = true;
		}
	}
	void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") {
			goFrwd = true;
			stopIn.GetComponent<AudioSource> ().Play ();
			humans.GetComponent<Animation> ().Play ();
			Player.transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
			pickStop.SetActive (false);
			// Invoke calls unfreeze by its name string after nine seconds.
			Invoke ("unfreeze", 9);
		} 

	}

	public void unfreeze(){
		// None clears every constraint, including any set before the trigger.
		Player.GetComponent<Rigidbody> ().constraints =  RigidbodyConstraints.None;
		humans.SetActive (false);
	}
		
}
