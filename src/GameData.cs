/// <summary>
/// Keeps two cars' scores and turn flags in static fields, so every caller shares one copy. The
/// constructor clears only the flags, and resetScores only the scores. calcScore reads both flags
/// and adds a payoff to each score.
/// </summary>
public class GameData
{
    public static int carScore;
    public static int car_1Score;
    public static bool didCarTurn;
    public static bool didCar1Turn;

    public GameData()
    {
        GameData.didCarTurn = false;
        GameData.didCar1Turn = false;
    }
    
    public void resetScores() {
        GameData.carScore = 0;
        GameData.car_1Score = 0;
    }
    
    /// <summary>
    /// For example, didCarTurn true and didCar1Turn false gives car_1Score +10 and carScore -1;
    /// both true gives -1 each, both false -10 each.
    /// </summary>
    public static void calcScore() {
        UnityEngine.Debug.Log("didCarTurn: " + didCarTurn + "  didCar1Turn: " + didCar1Turn);
        if (didCarTurn && didCar1Turn) {
            GameData.car_1Score += -1;
            GameData.carScore += -1;
        } else if (didCarTurn && !didCar1Turn) {
            GameData.car_1Score += 10;
            GameData.carScore += -1;
        } else if (!didCarTurn && didCar1Turn) {
            GameData.car_1Score += -1;
            GameData.carScore += 10;
        } else if (!didCarTurn && !didCar1Turn) {
            GameData.car_1Score += -10;
            GameData.carScore += -10;
        }
    }
}
