/*
 * Open sets and shows the text, calls PlayTutorialShow and pauses the game; Close only hides it
 * and leaves the pause to its caller.
 */
using UnityEngine;

// Tutorial screen: pauses the game while shown
public class SubTutorial : MonoBehaviour {

    public void Open(string tempText) {
        GetComponent<TextMesh>().text = tempText;
        gameObject.SetActive(true);
        GameController.instance.PlayTutorialShow();
        GameController.instance.SetPause(true);
    }

    public void Close() {
        gameObject.SetActive(false);
    }
}
