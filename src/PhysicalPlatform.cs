using UnityEngine;

// A falling platform carrying a word, shown in its TextMesh
public class PhysicalPlatform : MonoBehaviour {

    public bool isComplete = false;
    public Word myWord;
    public float myHalfWidth;      // The cat stands at x + myHalfWidth

    // Show the word with "_" for a missing letter, and place the platform on its side
    public void BuildWord(Word tempWord) {
        myWord = tempWord;
        string tempText = string.Empty;
        for (int i = 0; i < tempWord.word.Length; i++) {
            if (i == tempWord.hiddenLetterPos1 || i == tempWord.hiddenLetterPos2)
                tempText += "_";
            else
                tempText += tempWord.word.Substring(i, 1);
        }
        GetComponent<TextMesh>().text = tempText;

        // Square letters as high as the platform
        myHalfWidth = tempWord.word.Length * 3.2f * GameController.instance.platformLetterScale / 2f;

        // The origin is the platform's left end
        float tempX = -myHalfWidth;
        if (tempWord.side < 0)
            tempX = GameController.instance.worldMinX;
        else if (tempWord.side > 0)
            tempX = GameController.instance.worldMaxX - 2f * myHalfWidth;
        transform.position = new Vector3(tempX, transform.position.y, transform.position.z);
    }

    // Mark the current platform
    public void HiLitePlatform(bool tempValue) {
        GetComponent<TextMesh>().fontStyle = tempValue ? FontStyle.Bold : FontStyle.Normal;
    }

    public void SetComplete() {
        isComplete = true;
        HiLitePlatform(false);
    }

    // Show the letter touched at its place
    public void RevealLetter(int tempPos, string tempLetter) {
        TextMesh tempText = GetComponent<TextMesh>();
        tempText.text = tempText.text.Remove(tempPos, 1).Insert(tempPos, tempLetter);
        if (myWord.hiddenLetterPos1 == tempPos)
            myWord.hiddenLetterPos1 = -1;
        else if (myWord.hiddenLetterPos2 == tempPos)
            myWord.hiddenLetterPos2 = -1;
    }

    // The platform leaves the screen
    public void Explode() {
        gameObject.SetActive(false);
    }
}
