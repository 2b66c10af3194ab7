using UnityEngine;

// Main menu screen, on the object "MainMenuUI"
public class MainMenu : MonoBehaviour {

    // Show the leaderboards of the player's level
    public void UpdateScoreUI() {
        HiScore tempScore = GameController.instance.gameState.hiScore;
        GetComponent<TextMesh>().text = "Today: " + tempScore.nicknameDaily + " " + tempScore.scoreDaily
            + "\nThis week: " + tempScore.nicknameWeekly + " " + tempScore.scoreWeekly
            + "\nAll time: " + tempScore.nicknameAllTime + " " + tempScore.scoreAllTime;
    }

    // Life +1 button: one more life in the next game, after an ad
    public void ButtonLifePlus1() {
        GameController tempController = GameController.instance;
        if (tempController.gameState.hasLifePlus1) {
            tempController.SetActiveTutorial(98);
        } else if (tempController.CheckTutorial(99) == 99) {
            tempController.SetActiveTutorial(99);
        } else {
            tempController.ShowAdvertisement();
            tempController.gameState.hasLifePlus1 = true;
        }
    }
}
