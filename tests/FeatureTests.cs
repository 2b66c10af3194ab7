/*
 * xUnit tests that drive the game through the helpers inherited from GameTest and check features
 * through screen texts, stored PlayerPrefs, counters and recorded calls. Several tests set
 * PlayerPrefs keys before Start or Play to choose the stored values the game will find. Static
 * values such as Advertisement.shown keep counting across tests, so they are read first and
 * compared as differences, and static flags that a test changes are put back in a finally block.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Tutorials, pause, player level, Life +1, ads, Facebook, sounds and the debug overlay
public class FeatureTests : GameTest {

    [Fact]
    public void ATutorialPausesAndLocksTheLettersUntilClosed() {
        Start();
        game.StartGame();
        GameObject tempFirst = game.gameState.currentPlatform;
        Assert.True(game.isPaused);
        Answer();
        // With the tutorial open the answer is not taken: the platform text still holds its "_".
        Assert.Contains("_", tempFirst.GetComponent<TextMesh>().text);

        game.SetActiveTutorial(0);
        Assert.False(game.tutorialUI.gameObject.activeSelf);
        Answer();
        Assert.True(tempFirst.GetComponent<PhysicalPlatform>().isComplete);
        // Closing the first tutorial and answering opens the next one, whose text starts "At the
        // right of the screen".
        Assert.StartsWith("At the right of the screen", TextOf(game.tutorialUI));
        game.SetActiveTutorial(0);

        // A tutorial already seen does not come back on a new game until ResetTutorial brings back
        // the Welcome one.
        game.StartGame();
        Assert.False(game.tutorialUI.gameObject.activeSelf);
        game.ResetTutorial();
        game.StartGame();
        Assert.StartsWith("Welcome", TextOf(game.tutorialUI));
    }

    [Fact]
    public void PauseStopsThePlatformsAndResumeLetsThemFall() {
        Start();
        Play();
        Transform tempPlatform = game.gameState.currentPlatform.transform;
        game.SetPause(true);
        float tempY = tempPlatform.position.y;
        Frames(10);
        Assert.Equal(tempY, tempPlatform.position.y);
        game.SetPause(false);
        Frames(10);
        Assert.True(tempPlatform.position.y < tempY);
    }

    [Fact]
    public void ThePlayerLevelRisesWithTheWordsPlayedAndIsStored() {
        PlayerPrefs.SetInt("globalWordCounter", 99);
        Start();
        // The stored counter of 99 gives level 1, and one answered word makes 100, which is level
        // 2.
        Assert.Equal(1, game.GetPlayerLevelFromWord());
        Play();
        Answer();
        LoseGame();
        Assert.Contains("Level 2: level up!", TextOf(game.gameOverUI));
        Assert.Equal(2, game.GetLastPlayerLevel());

        // The pairs pin the level boundaries: 219 is still level 2 and 220 is level 3, 999 is 6
        // and 1000 is 7, 49999 is 16 and 50000 is 17.
        int[] tempCounters = { 219, 220, 999, 1000, 49999, 50000 };
        int[] tempLevels = { 2, 3, 6, 7, 16, 17 };
        for (int i = 0; i < tempCounters.Length; i++) {
            game.playerState.globalWordCounter = tempCounters[i];
            Assert.Equal(tempLevels[i], game.GetPlayerLevelFromWord());
        }
    }

    [Fact]
    public void LifePlus1ExplainsThenGivesALifeForAnAd() {
        Start();
        // The first press only explains the button, the second shows an ad, and the third, with
        // the bonus life already held, explains that instead.
        int tempShown = Advertisement.shown;
        game.mainMenu.ButtonLifePlus1();
        Assert.StartsWith("This is the Life +1 button", TextOf(game.tutorialUI));
        game.SetActiveTutorial(0);
        game.mainMenu.ButtonLifePlus1();
        Assert.Equal(tempShown + 1, Advertisement.shown);
        game.mainMenu.ButtonLifePlus1();
        Assert.StartsWith("You already have your bonus life", TextOf(game.tutorialUI));
        game.SetActiveTutorial(0);

        PlayerPrefs.SetInt("adsCounter", 1);
        Play();
        // The bonus life earned above starts this game with 3 lives instead of the usual 2 and is
        // spent at once.
        Assert.Equal(3, game.gameState.lifeCounter);
        Assert.Equal(3, PlayerPrefs.GetInt("adsCounter", 0));
        Assert.False(game.gameState.hasLifePlus1);
    }

    [Fact]
    public void EveryThirdGameOverShowsAnAd() {
        Start();
        int tempShown = Advertisement.shown;
        Play();
        LoseGame();
        Play();
        LoseGame();
        // Two game overs show no ad; the third shows one.
        Assert.Equal(tempShown, Advertisement.shown);
        Play();
        LoseGame();
        Assert.Equal(tempShown + 1, Advertisement.shown);
    }

    [Fact]
    public void AHigherScoreIsPostedToFacebookWhenLoggedIn() {
        Start();
        FB.calls.Clear();
        game.gameState.hiScore.scoreAllTime = 500;
        Play();
        LoseGame();
        // A high score with no login records nothing.
        Assert.Empty(FB.calls);

        FB.IsLoggedIn = true;
        try {
            game.gameState.hiScore.scoreFacebook = 100;
            Play();
            LoseGame();
            game.gameState.hiScore.scoreAllTime = 400;
            Play();
            LoseGame();
        } finally {
            FB.IsLoggedIn = false;
        }
        // Of the two lost games while logged in, only the first is expected to record a call, with
        // the score 500.
        Assert.Equal(new[] { "POST /me/scores score=500" }, FB.calls);
    }

    [Fact]
    public void EachEventPlaysItsClipWhenSoundIsOn() {
        Start();
        Play();
        LoseGame();
        // The expected order of clip names is checked exactly, repeats included.
        Assert.Equal(new[] { "buttonClick", "letterMissed", "letterMissed", "catDying", "catWater", "platformComplete" },
                     game.GetComponent<AudioSource>().played);

        // A stored sound setting of 0, read on a new Start, silences every clip.
        PlayerPrefs.SetInt("sound", 0);
        Start();
        Play();
        LoseGame();
        Assert.Empty(game.GetComponent<AudioSource>().played);
    }

    [Fact]
    public void LoggedLinesAreDrawnOnTheScreen() {
        Start();
        game.log("hello");
        game.log("world");
        // Frame runs OnGUI before the screen is read, and ScreenText turns the label's newlines
        // into " | ".
        scene.Frame();
        Assert.Contains("Debug: hello | world", scene.ScreenText());
    }
}
