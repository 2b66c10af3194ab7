// Stand-in for the game engine's ad service (namespace UnityEngine.Advertisements): no ads are fetched;
// Show says on the console that an ad was shown and counts it.
namespace UnityEngine.Advertisements {

    public static class Advertisement {
        private static bool initialized = false;
        public static int shown = 0;

        public static void Initialize(string appId, bool testMode) {
            initialized = true;
        }

        public static bool isReady() {
            return initialized;
        }

        public static void Show() {
            shown++;
            Debug.Log("Advertisement shown");
        }
    }
}
