// Stand-in for the social network SDK (class FB, namespace Facebook): never logged in unless a test sets IsLoggedIn;
// API keeps each call instead of sending it.
using System.Collections.Generic;

namespace Facebook {
    public enum HttpMethod { POST }

    public delegate void FacebookDelegate(string result);
}

public static class FB {
    public static bool IsLoggedIn = false;

    // The calls made, as "METHOD query key=value ..."
    public static List<string> calls = new List<string>();

    public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback, Dictionary<string, string> formData) {
        string tempCall = method + " " + query;
        foreach (KeyValuePair<string, string> tempPair in formData)
            tempCall += " " + tempPair.Key + "=" + tempPair.Value;
        calls.Add(tempCall);
    }
}
