/*
 * Shows a name prompt; a name that is not blank is stored in PlayerState and PlayerPrefs and given
 * a new random Guid id, then SetPlayerId, WSLoginPlayer and GetScore are called in that order and
 * the prompt hides.
 */
using UnityEngine;

// Asks for the player's name, to register
public class PlayerInput : MonoBehaviour {

    public void Open() {
        GetComponent<TextMesh>().text = "Your name?";
        gameObject.SetActive(true);
    }

    // OK button: register the name given
    public void ButtonOk(string tempName) {
        // A blank or all-space name returns at once and leaves the prompt open.
        tempName = tempName.Trim();
        if (tempName == string.Empty)
            return;

        GameController tempController = GameController.instance;
        tempController.playerState.myPlayerName = tempName;
        PlayerPrefs.SetString("playerName", tempName);
        tempController.playerState.myPlayerId = System.Guid.NewGuid().ToString();
        tempController.SetPlayerId();
        tempController.WSLoginPlayer();
        tempController.GetScore();
        gameObject.SetActive(false);
    }
}
