/*
 * Checks the rules the game rests on: how a letter fills a platform, the order in which missing
 * letters are filled, the swipe side a platform wants, score multipliers by height, the extra
 * chance every 30 words, and how drawn words change level by level. Each test starts a game and
 * then draws words or answers through the shared helpers.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on
public class RuleTests : GameTest {

    // A word of the first level with an accepted letter at its missing place
    private Word WordWithAcceptedLetter() {
        // Resetting before each draw makes every draw the first of a game, and so a first-level
        // word. After 1000 tries with no accepted letter, it returns null.
        for (int i = 0; i < 1000; i++) {
            WordManager.instance.ResetWordUsed();
            Word tempWord = WordManager.instance.GetNextWord();
            if (tempWord.acceptedLetter1.Count > 0)
                return tempWord;
        }
        return null;
    }

    [Fact]
    public void AnAcceptedLetterMakesAnotherWordAndCompletesThePlatform() {
        Start();
        Play();
        Word tempWord = WordWithAcceptedLetter();
        string tempLetter = tempWord.acceptedLetter1[0];
        // Puts the accepted letter in place of the hidden one to get the other word it spells.
        string tempOther = tempWord.word.Remove(tempWord.hiddenLetterPos1, 1).Insert(tempWord.hiddenLetterPos1, tempLetter);
        Assert.Contains(tempOther, WordManager.instance.word3AN);
        Assert.NotEqual(tempWord.word, tempOther);

        PhysicalPlatform tempPlatform = game.gameState.currentScript;
        tempPlatform.BuildWord(tempWord);
        // The letter goes in upper case, while the expected text keeps the word's own case.
        game.ApplyLetterToPlatform(tempLetter.ToUpper());

        Assert.Equal(tempOther, tempPlatform.GetComponent<TextMesh>().text);
        Assert.True(tempPlatform.isComplete);
    }

    [Fact]
    public void TwoMissingLettersGoLeftToRight() {
        Start();
        Play();
        Word tempWord = null;
        // Each try resets and keeps the 31st word drawn, a level-3 word, the first level that can
        // hide two letters. The loop also requires two distinct hidden letters, where the second
        // isn't accepted at the first place, so putting it first counts as wrong.
        while (tempWord == null || tempWord.hiddenLetterPos2 == -1 || tempWord.hiddenLetter1 == tempWord.hiddenLetter2
               || tempWord.acceptedLetter1.Contains(tempWord.hiddenLetter2)) {
            WordManager.instance.ResetWordUsed();
            for (int i = 0; i < 31; i++)
                tempWord = WordManager.instance.GetNextWord();
        }
        Assert.True(tempWord.hiddenLetterPos1 < tempWord.hiddenLetterPos2);
        // Two missing letters double the 10 points per letter, so a 5-letter word is worth 100.
        Assert.Equal(20 * tempWord.word.Length, tempWord.maxScore);
        PhysicalPlatform tempPlatform = game.gameState.currentScript;
        tempPlatform.BuildWord(tempWord);
        game.clickableLetterZoneScript.ShowLetter(tempWord);
        Assert.Contains(tempWord.hiddenLetter2, game.clickableLetterZoneScript.letters);

        // The second letter first is wrong
        game.ApplyLetterToPlatform(tempWord.hiddenLetter2);
        // The wrong letter costs a life and leaves one.
        Assert.Equal(1, game.gameState.lifeCounter);
        Answer();
        Assert.False(tempPlatform.isComplete);
        Assert.Equal(1, tempPlatform.GetComponent<TextMesh>().text.Count(c => c == '_'));
        Answer();
        Assert.True(tempPlatform.isComplete);
        Assert.Equal(tempWord.word, tempPlatform.GetComponent<TextMesh>().text);
    }

    [Fact]
    public void AnsweringTheNewestPlatformAtOnceGoesOnToANewOne() {
        Start();
        Play();
        GameObject tempFirst = game.gameState.currentPlatform;
        Answer();
        GameObject tempSecond = game.gameState.currentPlatform;
        Answer();

        // Two quick answers make the third platform current.
        Assert.Same(game.gameState.platformList[2], game.gameState.currentPlatform);
        Assert.True(tempFirst.GetComponent<PhysicalPlatform>().isComplete);
        Assert.True(tempSecond.GetComponent<PhysicalPlatform>().isComplete);
        Assert.False(game.tutorialUI.gameObject.activeSelf);
    }

    [Fact]
    public void APlatformOnASideWantsASwipeToThatSide() {
        Start();
        Play();
        CurrentWord().side = -1;
        string tempLetter = CurrentWord().hiddenLetter1;

        game.clickableLetterZoneScript.TouchLetter(tempLetter, game.drClick);
        Assert.Equal(1, game.gameState.lifeCounter);
        Assert.Equal(game.drSwipeLeft, game.dyingReason);
        Assert.False(game.gameState.currentScript.isComplete);

        // Taken before the swipe, since completing the platform can move the current platform on.
        PhysicalPlatform tempPlatform = game.gameState.currentScript;
        game.clickableLetterZoneScript.TouchLetter(tempLetter, game.drSwipeLeft);
        Assert.True(tempPlatform.isComplete);
    }

    [Fact]
    public void TheMultiplierFallsByBandsDownToTheWater() {
        Start();
        // Ten points come off the multiplier per height band, from 100 at 4 down to 50 at -3.4.
        Assert.Equal(100, game.GetMultiplierFromPosition(4f));
        Assert.Equal(90, game.GetMultiplierFromPosition(2.5f));
        Assert.Equal(80, game.GetMultiplierFromPosition(1f));
        Assert.Equal(70, game.GetMultiplierFromPosition(-1f));
        Assert.Equal(60, game.GetMultiplierFromPosition(-2.5f));
        Assert.Equal(50, game.GetMultiplierFromPosition(-3.4f));

        Play();
        // At height 1 the multiplier is 80, so 30 points add 30 * 80 / 100 = 24.
        game.AddScore(30, 1f);
        Assert.Equal(24, game.gameState.currentScore);
    }

    [Fact]
    public void ThirtyWordsGiveAnExtraChance() {
        Start();
        Play();
        PlayerPrefs.DeleteKey("Tutorial7");
        // One more word reaches 30: a life is added and the counter restarts at 0. Deleting
        // Tutorial7 lets its tutorial show.
        game.chanceCounter = 29;

        Answer();

        Assert.Equal(3, game.gameState.lifeCounter);
        Assert.Equal(0, game.chanceCounter);
        Assert.Contains("chanceAdd", game.GetComponent<AudioSource>().played);
        Assert.StartsWith("Inside a game, at every 30 words", TextOf(game.tutorialUI));
    }

    [Fact]
    public void WordsGrowWithTheLevelAndNeverRepeatInAGame() {
        Start();
        WordManager.instance.ResetWordUsed();
        List<Word> tempWords = new List<Word>();
        for (int i = 0; i < 60; i++) {
            tempWords.Add(WordManager.instance.GetNextWord());
            int tempLevel = i / 10;
            Assert.Equal(tempLevel, game.gameState.currentLevel);
            // Length grows by one per level from 3 and stops at 7, so level 5 still gives 7
            // letters.
            Assert.Equal(System.Math.Min(3 + tempLevel, 7), tempWords[i].word.Length);
            Assert.Equal(game.unitarySpeed + tempLevel * game.speedIncrement, tempWords[i].gameSpeed, 5);
            int tempMissing = tempWords[i].hiddenLetterPos2 == -1 ? 1 : 2;
            Assert.Equal(10 * tempWords[i].word.Length * tempMissing, tempWords[i].maxScore);
            // Two missing letters come only from level 3 on, and off-centre sides only from level
            // 2 on.
            Assert.True(tempLevel >= 3 || tempMissing == 1);
            Assert.True(tempLevel >= 2 || tempWords[i].side == 0);
        }
        // All 60 words differ, so no word repeats within one game.
        Assert.Equal(60, tempWords.Select(w => w.word).Distinct().Count());
        Assert.Contains(tempWords, w => w.hiddenLetterPos2 != -1);

        // Tutorials: the first word, the second, the first off centre, the first with two missing letters
        Assert.Equal(new[] { 1, 3, 5, 9 }, tempWords.Select(w => w.tutorialToShow).Where(t => t != -1));
        Assert.Equal(5, tempWords.First(w => w.side != 0).tutorialToShow);
    }
}
