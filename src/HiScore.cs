/// <summary>
/// A plain Serializable holder of daily, weekly and all-time nicknames and scores, plus
/// scoreFacebook.
/// </summary>
[System.Serializable]
public class HiScore {
    public string nicknameDaily;
    public string nicknameWeekly;
    public string nicknameAllTime;
    public int scoreDaily;
    public int scoreWeekly;
    public int scoreAllTime;
    public int scoreFacebook;
}
