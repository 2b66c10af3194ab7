using UnityEngine;

// Game screen: score, lives and words
public class GameUI : MonoBehaviour {

    // Show the game screen in place of the main menu and game-over screens
    public void Show() {
        GameController.instance.mainMenu.gameObject.SetActive(false);
        GameController.instance.gameOverUI.gameObject.SetActive(false);
        gameObject.SetActive(true);
        UpdateGameUI();
    }

    public void UpdateGameUI() {
        GameState tempState = GameController.instance.gameState;
        GetComponent<TextMesh>().text = "Score: " + tempState.currentScore + "  Lives: " + tempState.lifeCounter + "  Words: " + tempState.wordCounter;
    }
}
