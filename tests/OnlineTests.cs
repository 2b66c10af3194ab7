/*
 * Drives registration, score posting and the per-level leaderboards through the game's UI and
 * PlayerPrefs, with requests going to the score service. Each test sets its own LastLevel before
 * it posts or reads scores. Scores are kept per level, as the level-13 and level-12 reads in one
 * test show, so the tests don't read each other's posts.
 */
using System.Net;
using System.Net.Http;
using UnityEngine;
using Xunit;

// Registration and leaderboards, against the score service stand-in
public class OnlineTests : GameTest {

    [Fact]
    public void RegisteringRefusesAnEmptyNameAndReachesTheService() {
        Start();
        // A name that is only a space is refused: the prompt stays up and no player id is made.
        game.playerInputUI.ButtonOk(" ");
        Assert.True(game.playerInputUI.gameObject.activeSelf);
        Assert.Equal(string.Empty, game.GetPlayerId());

        game.playerInputUI.ButtonOk("Ann");
        Assert.False(game.playerInputUI.gameObject.activeSelf);
        Assert.Equal("Ann", PlayerPrefs.GetString("playerName", string.Empty));
        PlayerPrefs.SetInt("LastLevel", 14);
        game.PostScore(10, game.GetPlayerId());
        game.GetScore();
        Assert.StartsWith("Today: Ann 10", TextOf(game.mainMenu));
    }

    [Fact]
    public void AKeptIdShowsNoPromptAndFetchesTheScores() {
        PlayerPrefs.SetString("playerId", "kept");
        PlayerPrefs.SetInt("LastLevel", 12);
        Start();
        Assert.False(game.playerInputUI.gameObject.activeSelf);
        // No test posts at level 12, so each board shows only the service's own entry.
        Assert.Equal("Today: Computer 100\nThis week: Computer 100\nAll time: Computer 100", TextOf(game.mainMenu));
    }

    [Fact]
    public void AGameOverPostsAtTheLastLevelAndTheMainMenuShowsIt() {
        Start();
        game.playerInputUI.ButtonOk("Bob");
        PlayerPrefs.SetInt("LastLevel", 13);
        Play();
        Answer();
        LoseGame();
        game.GetScore();
        Assert.Equal("Bob", game.gameState.hiScore.nicknameAllTime);
        Assert.Equal(game.gameState.currentScore, game.gameState.hiScore.scoreDaily);

        // Reading level 12 instead returns that level's boards, not Bob's level-13 score.
        game.temporaryScoreLevel = 12;
        game.GetScore();
        Assert.Equal("Computer", game.gameState.hiScore.nicknameWeekly);
        Assert.Equal(100, game.gameState.hiScore.scoreAllTime);
    }

    [Fact]
    public void ANewTopScoreShowsOnThatGamesOverScreenOnly() {
        Start();
        PlayerPrefs.SetInt("LastLevel", 11);
        Play();
        Answer();
        LoseGame();
        Assert.Contains("New high score of the day!\nNew high score of the week!\nNew high score of all time!", TextOf(game.gameOverUI));

        Play();
        Answer();
        LoseGame();
        // The second game, with the same single answer, doesn't beat the first, so no message
        // shows.
        Assert.DoesNotContain("New high score", TextOf(game.gameOverUI));
    }

    [Fact]
    public void WithTheServiceDownTheScoreIsKeptAndSentWithTheNextPost() {
        Start();
        PlayerPrefs.SetInt("LastLevel", 10);
        // Requests now go through a proxy they can't pass, so the post fails and the score waits
        // in unpostedTopScore.
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:1");
        Play();
        Answer();
        Answer();
        LoseGame();
        int tempKept = game.gameState.currentScore;
        Assert.Equal(tempKept, PlayerPrefs.GetInt("unpostedTopScore", 0));

        HttpClient.DefaultProxy = new WebProxy(serverAddress);
        Play();
        Answer();
        LoseGame();
        // This game scores less, yet the board ends up with the kept score, so the kept score is
        // posted too and then cleared.
        Assert.True(game.gameState.currentScore < tempKept);
        Assert.Equal(0, PlayerPrefs.GetInt("unpostedTopScore", 0));
        game.GetScore();
        Assert.Equal(tempKept, game.gameState.hiScore.scoreAllTime);
    }
}
