/*
 * A plain Serializable holder for one game's counters, flags, platforms, cat and high scores; it
 * has no methods, so every rule about these values lives in the code that sets them.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class GameState {
    public bool inMenu = true;
    public bool gameOver = true;     // No game before the first StartGame
    public float currentSpeed;
    public int wordCounter;
    public int currentScore;
    public int currentLevel;
    public int lifeCounter;
    public bool hasLifePlus1 = false;

    public List<GameObject> platformList = new List<GameObject>();
    public GameObject currentPlatform;
    public GameObject currentCat;
    public GameObject currentMissed;
    public PhysicalPlatform currentScript;

    public HiScore hiScore = new HiScore();
}
