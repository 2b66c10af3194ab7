/*
 * xUnit tests, one for each job of the game, that start it through the helpers inherited from
 * GameTest and check its state, screen texts and stored values frame by frame. Time is counted in
 * frames of 1/60 s of game time, as the UnityEngine stub advances it, so Frames(180) is three
 * seconds.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// One test a job of the game
public class JobTests : GameTest {

    [Fact]
    public void StartMeasuresTheWorldAndAsksForAName() {
        Start();

        // The stub's camera sits at y 0 with a half-height of 5, so the top edge of the screen
        // maps to y 5.
        Assert.Equal(5f, game.worldMaxY, 3);
        Assert.Equal(game.worldScaleCat, GameObject.Find("Cat6").transform.localScale.x);
        Assert.False(game.multiplier100.activeSelf);
        Assert.Equal(game.worldMaxX, game.multiplier90.transform.position.x);
        Assert.NotEmpty(WordManager.instance.word7AN);
        Assert.True(game.playerInputUI.gameObject.activeSelf);
        Assert.True(Advertisement.isReady());
    }

    [Fact]
    public void StartGameGivesTwoLivesAFirstWordAndTheWelcomeTutorialOnce() {
        Start();
        game.StartGame();

        Assert.Equal(2, game.gameState.lifeCounter);
        Assert.True(game.gameUI.gameObject.activeSelf);
        Assert.False(game.mainMenu.gameObject.activeSelf);
        Assert.Single(game.gameState.platformList);
        Assert.Equal(3, CurrentWord().word.Length);
        Assert.Equal(4, game.clickableLetterZoneScript.letters.Count);
        Assert.Contains(CurrentWord().hiddenLetter1, game.clickableLetterZoneScript.letters);
        Assert.StartsWith("Welcome", TextOf(game.tutorialUI));

        game.SetActiveTutorial(0);
        game.StartGame();
        Assert.False(game.tutorialUI.gameObject.activeSelf);
    }

    [Fact]
    public void WordsAreFrenchWhenTheSystemLanguageIsFrench() {
        CultureInfo tempCulture = CultureInfo.CurrentUICulture;
        // The culture is swapped because the stub's Application.systemLanguage reads
        // CurrentUICulture; the finally restores it for the other tests.
        CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
        try {
            Start();
            Play();
            Assert.Contains(CurrentWord().word, WordManager.instance.word3FR);
        } finally {
            CultureInfo.CurrentUICulture = tempCulture;
        }
    }

    [Fact]
    public void PlatformsFallAndTheCatRidesTheCurrentOneToTheWater() {
        Start();
        Play();
        GameObject tempFirst = game.gameState.currentPlatform;
        Assert.Equal(2, game.gameState.platformList.Count);

        // Five times faster while above the screen
        float tempY = tempFirst.transform.position.y;
        scene.Frame();
        // currentSpeed is the drop per frame on screen, so with a speed of 0.02 the first frame
        // above the screen moves the platform 0.1.
        Assert.Equal(tempY - 5f * game.gameState.currentSpeed, tempFirst.transform.position.y, 4);

        // After 180 frames, three seconds, the first platform has to be on screen, falling at the
        // plain speed.
        Frames(180);
        tempY = tempFirst.transform.position.y;
        scene.Frame();
        Assert.Equal(tempY - game.gameState.currentSpeed, tempFirst.transform.position.y, 4);
        Assert.True(game.gameState.platformList.Count > 2);
        Assert.True(game.multiplier90.activeSelf);
        // The cat rides the current platform, offset by myHalfWidth in x and at the same y.
        Assert.Equal(tempFirst.transform.position.x + game.gameState.currentScript.myHalfWidth, game.gameState.currentCat.transform.position.x, 4);
        Assert.Equal(tempFirst.transform.position.y, game.gameState.currentCat.transform.position.y);

        // Capped at 1000 frames, so a game that never ends fails the assertion instead of hanging
        // the run.
        for (int i = 0; i < 1000 && !game.gameState.gameOver; i++)
            scene.Frame();
        Assert.True(game.gameState.gameOver);
        Assert.True(tempFirst.transform.position.y < game.waterLowY);
    }

    [Fact]
    public void TheRightLetterCompletesThePlatformAndTheCatJumps() {
        Start();
        Play();
        GameObject tempFirst = game.gameState.currentPlatform;
        Word tempWord = CurrentWord();

        Answer();

        Assert.Equal(tempWord.word, tempFirst.GetComponent<TextMesh>().text);
        Assert.True(tempFirst.GetComponent<PhysicalPlatform>().isComplete);
        Assert.NotSame(tempFirst, game.gameState.currentPlatform);
        Assert.True(game.catIsJumping);
        // Full score at the top, and 50 points: the next platform is above the screen
        Assert.Equal(tempWord.maxScore + 50, game.gameState.currentScore);

        game.AddWord();
        Assert.Equal("Score: " + game.gameState.currentScore + "  Lives: 2  Words: 2", TextOf(game.gameUI));
    }

    [Fact]
    public void GameOverShowsTheMissedWordThenTheGameOverScreen() {
        Start();
        Play();
        Answer();
        Word tempWord = CurrentWord();
        // After one right answer, two wrong letters, as many as the two lives a game starts with,
        // are expected to end the game.
        WrongLetter();
        WrongLetter();

        Assert.True(game.gameState.gameOver);
        Assert.Equal(tempWord.word, game.gameState.currentMissed.GetComponent<TextMesh>().text);
        Assert.False(game.gameState.platformList[0].activeSelf);
        float tempCatY = game.gameState.currentCat.transform.position.y;
        scene.Frame();
        Assert.True(game.gameState.currentCat.transform.position.y < tempCatY);
        // After 60 frames the missed word has reached y 0 while the game-over screen is still
        // hidden.
        Frames(60);
        Assert.Equal(0f, game.gameState.currentMissed.transform.position.y, 3);
        Assert.False(game.gameOverUI.gameObject.activeSelf);

        // The screen appears only within 121 more frames, about two seconds, and names the wrong
        // letter as the cause.
        Frames(121);
        Assert.StartsWith("Game over\nScore: " + game.gameState.currentScore + "\nWrong letter", TextOf(game.gameOverUI));
        // The one word answered before the loss leaves the stored global counter at 1.
        Assert.Equal(1, PlayerPrefs.GetInt("globalWordCounter", 0));
    }
}
