using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game through the example's scene set-up, with a PlayerPrefs file of its own,
// and the score service stand-in on a loopback port, reached as through http_proxy.
public class GameTest : System.IDisposable {

    private static WebApplication server;
    public static string serverAddress;

    public Scene scene;
    public GameController game;

    public GameTest() {
        if (server == null) {
            server = ScoreServer.Create("0");
            server.StartAsync().Wait();
            serverAddress = server.Urls.First();
        }
        HttpClient.DefaultProxy = new WebProxy(serverAddress);
        PlayerPrefs.file = Path.GetTempFileName();
    }

    public void Dispose() {
        File.Delete(PlayerPrefs.file);
    }

    public void Start() {
        scene = new Scene();
        game = scene.gameController;
        scene.Load();
        scene.Frame();
    }

    public void Frames(int tempCount) {
        for (int i = 0; i < tempCount; i++)
            scene.Frame();
    }

    public Word CurrentWord() {
        return game.gameState.currentScript.myWord;
    }

    public string TextOf(MonoBehaviour tempScreen) {
        return tempScreen.GetComponent<TextMesh>().text;
    }

    // The gesture the current platform wants
    public int Gesture() {
        if (CurrentWord().side < 0)
            return game.drSwipeLeft;
        return CurrentWord().side > 0 ? game.drSwipeRight : game.drClick;
    }

    // Touch the next missing letter of the current platform as the player would
    public void Answer() {
        string tempLetter = CurrentWord().hiddenLetterPos1 != -1 ? CurrentWord().hiddenLetter1 : CurrentWord().hiddenLetter2;
        game.clickableLetterZoneScript.TouchLetter(tempLetter, Gesture());
    }

    // A letter that doesn't fit the current platform
    public void WrongLetter() {
        Word tempWord = CurrentWord();
        game.ApplyLetterToPlatform("abcdefghijklmnopqrstuvwxyz".Select(c => c.ToString()).First(l => l != tempWord.hiddenLetter1
            && l != tempWord.hiddenLetter2 && !tempWord.acceptedLetter1.Contains(l) && !tempWord.acceptedLetter2.Contains(l)));
    }

    // Start a game with the tutorials already seen
    public void Play() {
        for (int i = 1; i < 10; i += 2)
            game.UpdateTutorial(i);
        game.StartGame();
        scene.Frame();
    }

    // Lose every life, then wait for the game-over screen
    public void LoseGame() {
        while (!game.gameState.gameOver)
            WrongLetter();
        for (int i = 0; i < 400 && !game.gameOverUI.gameObject.activeSelf; i++)
            scene.Frame();
    }
}
