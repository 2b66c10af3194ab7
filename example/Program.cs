/*
 * Runs the game as a text console: it builds a Scene, loads it, draws one frame and prints the
 * screen, then for each input line calls GameController for the first word, runs one frame (or as
 * many as "wait" gives) and prints the screen again, until input ends.
 */
using System;
using UnityEngine;

// Starts the game as the engine's player would, then reads commands, one a line;
// each is followed by a frame, then the screen is printed.
public static class Program {

    public static void Main() {
        Scene tempScene = new Scene();
        GameController tempGame = tempScene.gameController;
        tempScene.Load();
        tempScene.Frame();
        Console.WriteLine(tempScene.ScreenText());

        string tempLine;
        while ((tempLine = Console.ReadLine()) != null) {
            // The split count of 2 keeps everything after the first space as one argument, so
            // "name Ann Lee" gives "Ann Lee"; an empty line gives the single word "" and falls to
            // the help text.
            string[] tempWords = tempLine.Trim().Split(' ', 2);
            string tempArgument = tempWords.Length > 1 ? tempWords[1] : string.Empty;
            int tempFrames = 1;
            switch (tempWords[0]) {
                case "play": tempGame.StartGame(); break;
                case "click": tempGame.clickableLetterZoneScript.TouchLetter(tempArgument.ToLower(), tempGame.drClick); break;
                case "left": tempGame.clickableLetterZoneScript.TouchLetter(tempArgument.ToLower(), tempGame.drSwipeLeft); break;
                case "right": tempGame.clickableLetterZoneScript.TouchLetter(tempArgument.ToLower(), tempGame.drSwipeRight); break;
                // A missing or non-numeric count makes TryParse leave tempFrames at 0, so no frame
                // runs but the screen is still printed; "wait 30" runs 30 frames.
                case "wait": int.TryParse(tempArgument, out tempFrames); break;
                case "ok": tempGame.SetActiveTutorial(0); break;
                case "pause": tempGame.SetPause(true); break;
                case "resume": tempGame.SetPause(false); break;
                case "life": tempGame.mainMenu.ButtonLifePlus1(); break;
                case "name":
                    // ButtonOk is sent only while the name prompt is shown; otherwise the command
                    // just runs a frame.
                    if (tempGame.playerInputUI.gameObject.activeSelf)
                        tempGame.playerInputUI.ButtonOk(tempArgument);
                    break;
                case "tutorials": tempGame.ResetTutorial(); break;
                default:
                    Console.WriteLine("commands: play, click X, left X, right X, wait N, ok, pause, resume, life, name TEXT, tutorials");
                    // continue skips both the frame and the print, so an unknown command leaves
                    // the game untouched.
                    continue;
            }
            for (int i = 0; i < tempFrames; i++)
                tempScene.Frame();
            Console.WriteLine("----");
            Console.WriteLine(tempScene.ScreenText());
        }
    }
}
