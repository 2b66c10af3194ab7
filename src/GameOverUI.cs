/*
 * Builds the game-over text from the score passed in, the controller's dyingReason, the three
 * flags last given to UpdateHighScore and the player level, then shows the screen. The flags go
 * back to "0" after every Show, so UpdateHighScore must come before the Show it belongs to. A
 * level above the stored one is announced once, then stored through SetLastPlayerLevel.
 */
using UnityEngine;

// Game-over screen: score, why the game ended, the player's level and the high scores taken
public class GameOverUI : MonoBehaviour {

    // High scores taken by this game, "1" or "0": daily, weekly, all time
    private string[] highScore = { "0", "0", "0" };

    public void UpdateHighScore(string tempDaily, string tempWeekly, string tempAllTime) {
        highScore = new string[] { tempDaily, tempWeekly, tempAllTime };
    }

    public void Show(int tempScore) {
        GameController tempController = GameController.instance;
        string tempText = "Game over\nScore: " + tempScore;

        // Any value other than the four compared here gets the water message.
        if (tempController.dyingReason == tempController.drMissed)
            tempText += "\nWrong letter";
        else if (tempController.dyingReason == tempController.drClick)
            tempText += "\nA centred platform wants a click";
        else if (tempController.dyingReason == tempController.drSwipeLeft)
            tempText += "\nA platform on the left wants a swipe left";
        else if (tempController.dyingReason == tempController.drSwipeRight)
            tempText += "\nA platform on the right wants a swipe right";
        else
            tempText += "\nThe cat reached the water";

        if (highScore[0] == "1")
            tempText += "\nNew high score of the day!";
        if (highScore[1] == "1")
            tempText += "\nNew high score of the week!";
        if (highScore[2] == "1")
            tempText += "\nNew high score of all time!";
        highScore = new string[] { "0", "0", "0" };

        int tempLevel = tempController.GetPlayerLevelFromWord();
        tempText += "\nLevel " + tempLevel;
        if (tempLevel > tempController.GetLastPlayerLevel()) {
            tempText += ": level up!";
            tempController.SetLastPlayerLevel();
        }

        GetComponent<TextMesh>().text = tempText;
        gameObject.SetActive(true);
    }
}
