/*
 * Shows one car's score each frame, picking carScore or car_1Score by whether the PayoffSelector's
 * mainCar is tagged "car".
 */
using UnityEngine;
using UnityEngine.UI;

public class UITextBehaviour : MonoBehaviour {
    
    public Text score;
    public string carName;
    public PayoffSelector.CarType car;

    void Start () {
     
        
    }

    // Update is called once per frame
    void Update () {

        // Reads the PayoffSelector on this same GameObject.
        PayoffSelector selector = this.gameObject.GetComponent<PayoffSelector>();
        if (selector.mainCar.tag == "car")
                    score.text = this.carName + ": " + GameData.carScore;
                    else score.text = this.carName + ": " + GameData.car_1Score;
        
    }
}
