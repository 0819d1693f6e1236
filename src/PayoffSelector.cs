using System;
using UnityEngine;

public class PayoffSelector : MonoBehaviour
{
	public GameObject mainCar;
	public GameObject otherCar;
	public float distance;
	public float currSpeed;
	public float turnSpeed;
	public UITextBehaviour script;
	public float random;
	public bool reverse;
	private bool rotation_done = false;
	public bool transAuto;
	private bool sendState = false;
	public CarType carType;
	private bool collision_scored = false;

	public enum CarType {
		CAR,
		CAR1
	}

	// Use this for initialization
	void Start ()
	{
		sendState = false;
		currSpeed = 12f;
		collision_scored = false;
		turnSpeed = 50f;
		reverse = false;
		// Drawn once per scene load; below 0.5 means this car swerves, and the same value drives
		// both the reported choice and the turn.
		random = UnityEngine.Random.value;
		script = gameObject.GetComponent<UITextBehaviour> ();
		rotation_done = false;

	}
	
	// Update is called once per frame
	void Update ()
	{
		// The other car moves here only when it has no selector of its own to move it.
		if (otherCar.GetComponent<PayoffSelector> () == null)
			otherCar.transform.Translate (Vector3.forward * currSpeed * Time.deltaTime);
	distance = Vector3.Distance (mainCar.transform.position, otherCar.transform.position);

		// The choice is reported at 45 units, after the turn at 50 units, and sendState
		// keeps it to one write per scene.
		if (distance < 45f && !sendState) {
			if(mainCar.tag == "car") {
				GameData.didCarTurn = random < 0.5f;
			} else {
				GameData.didCar1Turn = random < 0.5f;
			}
			sendState = true;
		}

		// if car is close by
		if(distance < 50f) {
			if(random < 0.5f) {
				if(!rotation_done) {
					// A single 15-degree yaw; rotation_done stops it repeating every frame.
					mainCar.transform.Rotate(0, 15, 0);
					rotation_done = true;
					mainCar.transform.Translate(Vector3.forward * currSpeed * Time.deltaTime);
				} else {
					mainCar.transform.Translate(Vector3.forward * currSpeed * Time.deltaTime);
				}
			} else { 
				mainCar.transform.Translate(Vector3.forward * currSpeed * Time.deltaTime);
			}
		} else {
			mainCar.transform.Translate(Vector3.forward * currSpeed * Time.deltaTime);
		}
	}


	void OnCollisionEnter(Collision collision) {
		foreach (ContactPoint contact in collision.contacts)
		{
			// Only the car tagged "car" scores, so one collision seen by both cars adds the payoff
			// once.
			if (!collision_scored) {
				if (mainCar.tag == "car") {
					GameData.calcScore ();
					collision_scored = true;
				}
			}
			// Reload scene 0 on the first contact; break ignores the remaining contacts.
			Application.LoadLevel (0);
			break;
		}    
	}
}
