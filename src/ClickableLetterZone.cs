using UnityEngine;
using System.Collections.Generic;

// The letters the player touches, shown in its TextMesh
public class ClickableLetterZone : MonoBehaviour {

    public List<string> letters = new List<string>();
    private Word currentWord;

    // The missing letter(s) among other letters, 4 in all, shuffled
    public void ShowLetter(Word tempWord) {
        currentWord = tempWord;
        letters.Clear();
        if (tempWord.hiddenLetterPos1 != -1)
            letters.Add(tempWord.hiddenLetter1);
        if (tempWord.hiddenLetterPos2 != -1)
            letters.Add(tempWord.hiddenLetter2);
        while (letters.Count < 4) {
            string tempLetter = "abcdefghijklmnopqrstuvwxyz".Substring(Random.Range(0, 26), 1);
            if (!letters.Contains(tempLetter))
                letters.Add(tempLetter);
        }
        for (int i = letters.Count - 1; i > 0; i--) {
            int j = Random.Range(0, i + 1);
            string tempLetter = letters[i];
            letters[i] = letters[j];
            letters[j] = tempLetter;
        }
        GetComponent<TextMesh>().text = string.Join(" ", letters);
    }

    public void ClearLetter() {
        letters.Clear();
        GetComponent<TextMesh>().text = string.Empty;
    }

    // A touch of a shown letter: a click (drClick) or a swipe (drSwipeLeft, drSwipeRight)
    public void TouchLetter(string tempLetter, int tempGesture) {
        GameController tempController = GameController.instance;

        // Lock the inputs while in tutorial
        if (tempController.isPaused || tempController.isInTutorial || !letters.Contains(tempLetter))
            return;

        // A centred platform wants a click, one on a side a swipe to that side
        int tempWanted = tempController.drClick;
        if (currentWord.side < 0)
            tempWanted = tempController.drSwipeLeft;
        else if (currentWord.side > 0)
            tempWanted = tempController.drSwipeRight;

        if (tempGesture == tempWanted) {
            tempController.ApplyLetterToPlatform(tempLetter);
        } else {
            tempController.dyingReason = tempWanted;
            tempController.RemoveLife();
        }
    }
}
