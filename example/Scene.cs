/*
 * Builds by hand the objects that GameController and the other scripts look for, in a fixed
 * creation order, then drives their life cycle by reflection. The constructor resets the static
 * scene list and GameController.instance, creates the named objects and text screens, wires the
 * controller's fields and fills every public AudioClip field with a clip named after the field.
 * Load must run once before any Frame; each Frame calls Update, then OnGUI, on every active
 * MonoBehaviour and then advances the tweens. ScreenText reads back what is visible and empties
 * the list of played sounds, so each print shows only the sounds since the previous one.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// The host's part: builds the game's scene as the engine's player loads it,
// calls every Awake, then every Start, and runs the frames.
public class Scene {

    public GameController gameController;

    public Scene() {
        // The scene list, the singleton and timeScale are static and outlive a Scene, so they are
        // reset before anything is created.
        GameObject.scene.Clear();
        GameController.instance = null;
        Time.timeScale = 1f;

        GameObject tempCamera = new GameObject("Main Camera");
        tempCamera.AddComponent<Camera>();
        new GameObject("BackWave1").transform.position = new Vector3(0, -3.25f, 0);
        new GameObject("FrontWave1").transform.position = new Vector3(0, -3.58f, 0);
        new GameObject("MagicLoop");
        new GameObject("bPlay");
        for (int i = 1; i <= 6; i++)
            new GameObject("Cat" + i);
        // Creates Multiplier100, Multiplier90 and so on down to Multiplier50: six objects, in
        // steps of 10.
        for (int i = 100; i >= 50; i -= 10)
            new GameObject("Multiplier" + i);

        // Screens, shown as text
        GameObject tempMainMenu = AddText("MainMenuUI", true);
        tempMainMenu.AddComponent<MainMenu>();
        GameObject tempLetters = AddText("Letters", true);
        tempLetters.AddComponent<ClickableLetterZone>();

        // The platform prefab: an asset, outside the scene
        GameObject tempPlatform = AddText("Platform", true);
        tempPlatform.AddComponent<PhysicalPlatform>();
        // Taken out of the scene list, the prefab gets no Awake, Start or Update and is never
        // printed; it stays reachable through physicalPlatform, and Instantiate puts each clone
        // back into the scene.
        GameObject.scene.Remove(tempPlatform);

        // Created after the screens, so within each Call pass the controller's methods run after
        // theirs and before WordManager's.
        GameObject tempController = new GameObject("GameController");
        tempController.AddComponent<AudioSource>();
        gameController = tempController.AddComponent<GameController>();
        gameController.playerState = new PlayerState();
        gameController.gameState = new GameState();
        gameController.physicalPlatform = tempPlatform;
        gameController.clickableLetterZone = tempLetters;
        gameController.gameUI = AddText("GameUI", false).AddComponent<GameUI>();
        gameController.gameOverUI = AddText("GameOverUI", false).AddComponent<GameOverUI>();
        gameController.tutorialUI = AddText("Tutorial", false).AddComponent<SubTutorial>();
        gameController.playerInputUI = AddText("PlayerInput", false).AddComponent<PlayerInput>();
        // GetFields with no flags returns only public fields, so a private AudioClip field stays
        // null; each clip is named after its field, and that name is what AudioSource.played
        // records, e.g. "buttonClick".
        foreach (FieldInfo tempField in typeof(GameController).GetFields()) {
            if (tempField.FieldType == typeof(AudioClip)) {
                AudioClip tempClip = new AudioClip();
                tempClip.name = tempField.Name;
                tempField.SetValue(gameController, tempClip);
            }
        }

        new GameObject("WordManager").AddComponent<WordManager>();
    }

    private GameObject AddText(string tempName, bool tempActive) {
        GameObject tempObject = new GameObject(tempName);
        tempObject.AddComponent<TextMesh>();
        tempObject.SetActive(tempActive);
        return tempObject;
    }

    // The scene is loaded: every Awake, then every Start
    public void Load() {
        Call("Awake");
        Call("Start");
    }

    // One frame of 1/60 s
    public void Frame() {
        Call("Update");
        Call("OnGUI");
        LeanTween.update();
    }

    /// <summary>
    /// Both loops run over copies, so objects or components added or removed during a pass do not
    /// break the iteration: new ones are reached from the next pass on, removed ones still get this
    /// pass. activeSelf is read once per object, before its components run, so an object
    /// deactivated mid-pass still has its remaining components called. The method is found public
    /// or private on the runtime type, and DoNotWrapExceptions lets a script's exception surface as
    /// itself rather than as a TargetInvocationException.
    /// </summary>
    private void Call(string tempMethod) {
        foreach (GameObject tempObject in GameObject.scene.ToArray()) {
            if (!tempObject.activeSelf)
                continue;
            foreach (Component tempComponent in tempObject.components.ToArray()) {
                MethodInfo tempInfo = tempComponent.GetType().GetMethod(tempMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // Transform, TextMesh, Camera and AudioSource are plain Components, so only the
                // game's scripts are called.
                if (tempComponent is MonoBehaviour && tempInfo != null)
                    tempInfo.Invoke(tempComponent, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    // What the screen shows: texts, platforms, cat, multiplier, tutorial, sounds played, debug label
    public string ScreenText() {
        List<string> tempLines = new List<string>();
        foreach (GameObject tempObject in GameObject.scene) {
            TextMesh tempText = tempObject.GetComponent<TextMesh>();
            // Multipliers have no TextMesh, so they are reported before the text check;
            // Substring(10) drops "Multiplier", so an active Multiplier90 prints as "Multiplier
            // x90".
            if (tempObject.activeSelf && tempObject.name.StartsWith("Multiplier"))
                tempLines.Add("Multiplier x" + tempObject.name.Substring(10));
            if (!tempObject.activeSelf || tempText == null || tempText.text == string.Empty)
                continue;
            Vector3 tempPos = tempObject.transform.position;
            // Platforms are recognised by their PhysicalPlatform component; one below worldMinY is
            // not printed, and the one with bold text gets the "<- current" mark.
            if (tempObject.GetComponent<PhysicalPlatform>() == null)
                tempLines.Add(tempObject.name + ": " + tempText.text.Replace("\n", "\n    "));
            else if (tempPos.y >= gameController.worldMinY)
                tempLines.Add(string.Format("Platform {0,-9} at x {1,5:0.00} y {2,5:0.00}{3}", tempText.text, tempPos.x, tempPos.y,
                    tempText.fontStyle == FontStyle.Bold ? "  <- current" : string.Empty));
        }
        GameObject tempCat = gameController.gameState.currentCat;
        // The cat is listed only while it is below worldMaxY + 10.
        if (tempCat != null && tempCat.transform.position.y < gameController.worldMaxY + 10f)
            tempLines.Add(string.Format("{0} at x {1:0.00} y {2:0.00}", tempCat.name, tempCat.transform.position.x, tempCat.transform.position.y));
        AudioSource tempSound = gameController.GetComponent<AudioSource>();
        if (tempSound.played.Count > 0)
            tempLines.Add("Sounds: " + string.Join(", ", tempSound.played));
        // Clearing here is what limits each report to the clips played since the previous call.
        tempSound.played.Clear();
        if (GUI.label != string.Empty)
            tempLines.Add("Debug: " + GUI.label.TrimEnd('\n').Replace("\n", " | "));
        if (gameController.isPaused)
            tempLines.Add("(paused)");
        return string.Join("\n", tempLines);
    }
}
