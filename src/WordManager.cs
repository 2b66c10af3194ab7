using UnityEngine;
using System.Collections.Generic;

public class WordManager : MonoBehaviour {

    public static WordManager instance;

    // Word lists, filled by GameController
    public List<string> word3FR;
    public List<string> word4FR;
    public List<string> word5FR;
    public List<string> word6FR;
    public List<string> word7FR;
    public List<string> word3AN;
    public List<string> word4AN;
    public List<string> word5AN;
    public List<string> word6AN;
    public List<string> word7AN;

    // Words given in the running game
    private List<string> wordUsed = new List<string>();

    // Tutorials given in the running game
    private List<int> tutorialGiven = new List<int>();

    void Awake () {
        instance = this;
    }

    // A new game: no word used yet
    public void ResetWordUsed() {
        wordUsed.Clear();
        tutorialGiven.Clear();
    }

    // Build the word of the next platform
    public Word GetNextWord() {
        Word tempWord = new Word();

        // Level from the words given in this game
        int tempLevel = wordUsed.Count / 10;
        GameController.instance.gameState.currentLevel = tempLevel;

        // A word of the level's length, not yet given in this game
        int tempLength = 3 + tempLevel;
        if (tempLength > 7)
            tempLength = 7;
        List<string> tempList = GetWordList(tempLength);
        do {
            tempWord.word = tempList[Random.Range(0, tempList.Count)];
        } while (wordUsed.Contains(tempWord.word));
        wordUsed.Add(tempWord.word);

        // One missing letter, two in one word of three from level 3
        int tempMissing = 1;
        if (tempLevel >= 3 && Random.Range(0, 3) == 0)
            tempMissing = 2;
        tempWord.hiddenLetterPos1 = Random.Range(0, tempWord.word.Length);
        if (tempMissing == 2) {
            int tempPos = Random.Range(0, tempWord.word.Length - 1);
            if (tempPos >= tempWord.hiddenLetterPos1)
                tempPos++;
            // pos1 before pos2
            tempWord.hiddenLetterPos2 = tempPos;
            if (tempPos < tempWord.hiddenLetterPos1) {
                tempWord.hiddenLetterPos2 = tempWord.hiddenLetterPos1;
                tempWord.hiddenLetterPos1 = tempPos;
            }
            tempWord.hiddenLetter2 = tempWord.word.Substring(tempWord.hiddenLetterPos2, 1);
            tempWord.acceptedLetter2 = GetAcceptedLetter(tempList, tempWord.word, tempWord.hiddenLetterPos2);
        }
        tempWord.hiddenLetter1 = tempWord.word.Substring(tempWord.hiddenLetterPos1, 1);
        tempWord.acceptedLetter1 = GetAcceptedLetter(tempList, tempWord.word, tempWord.hiddenLetterPos1);

        tempWord.gameSpeed = GameController.instance.unitarySpeed + tempLevel * GameController.instance.speedIncrement;
        tempWord.maxScore = 10 * tempWord.word.Length * tempMissing;

        // From level 2, the platform sits left, centre or right
        if (tempLevel >= 2)
            tempWord.side = Random.Range(-1, 2);

        // Tutorials, each once a game and while not yet seen
        if (wordUsed.Count == 1 && GiveTutorial(1))
            tempWord.tutorialToShow = 1;
        else if (wordUsed.Count == 2 && GiveTutorial(3))
            tempWord.tutorialToShow = 3;
        else if (tempWord.side != 0 && GiveTutorial(5))
            tempWord.tutorialToShow = 5;
        else if (tempMissing == 2 && GiveTutorial(9))
            tempWord.tutorialToShow = 9;

        return tempWord;
    }

    private List<string> GetWordList(int tempLength) {
        bool tempFrench = Application.systemLanguage == SystemLanguage.French;
        if (tempLength == 3)
            return tempFrench ? word3FR : word3AN;
        if (tempLength == 4)
            return tempFrench ? word4FR : word4AN;
        if (tempLength == 5)
            return tempFrench ? word5FR : word5AN;
        if (tempLength == 6)
            return tempFrench ? word6FR : word6AN;
        return tempFrench ? word7FR : word7AN;
    }

    // The other letters that, at that place, make another word of the list
    private List<string> GetAcceptedLetter(List<string> tempList, string tempWord, int tempPos) {
        List<string> tempAccepted = new List<string>();
        foreach (string tempOther in tempList) {
            if (tempOther != tempWord && tempOther.Length == tempWord.Length
                && tempOther.Remove(tempPos, 1) == tempWord.Remove(tempPos, 1))
                tempAccepted.Add(tempOther.Substring(tempPos, 1));
        }
        return tempAccepted;
    }

    private bool GiveTutorial(int tempTuto) {
        if (tutorialGiven.Contains(tempTuto) || GameController.instance.CheckTutorial(tempTuto) != tempTuto)
            return false;
        tutorialGiven.Add(tempTuto);
        return true;
    }
}
