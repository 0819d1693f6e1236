using UnityEngine;

/// <summary>
/// Holds a reference only; Start and Update do nothing.
/// </summary>
public class OpponentCar : MonoBehaviour {

    public GameObject opponentCar;

    // Use this for initialization
    void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
