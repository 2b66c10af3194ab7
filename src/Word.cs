using System.Collections.Generic;

// One platform's word
public class Word {
    public string word;
    public int hiddenLetterPos1 = -1;      // Index of the first missing letter, -1 for none
    public int hiddenLetterPos2 = -1;      // Index of the second missing letter, -1 for none
    public string hiddenLetter1 = string.Empty;
    public string hiddenLetter2 = string.Empty;
    public List<string> acceptedLetter1 = new List<string>();   // Other letters making another word of the list
    public List<string> acceptedLetter2 = new List<string>();
    public float gameSpeed;
    public int maxScore;
    public int tutorialToShow = -1;        // -1 for none
    public int side = 0;                   // -1 left, 0 centre, 1 right
}
