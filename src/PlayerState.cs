using UnityEngine;

[System.Serializable]
public class PlayerState {
    public string myPlayerId = string.Empty;     // Id given at registration, empty when none
    public string myPlayerName = string.Empty;   // Name given at registration
    public int sound = 1;                        // 1 = sound on
    public int globalWordCounter = 0;            // Words completed in all games

    // Load Player Data from the stored preferences
    public void Load() {
        GameController.instance.GetPlayerId();
        GameController.instance.GetWordCounter();
        sound = PlayerPrefs.GetInt("sound", 1);
        myPlayerName = PlayerPrefs.GetString("playerName", string.Empty);
    }
}
