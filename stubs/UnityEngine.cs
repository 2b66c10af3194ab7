// Stand-in for the game engine (namespace UnityEngine): the members that the game's scripts call, plain.
// No renderer, input or physics: the host (example/) builds the scene, calls Awake, Start,
// Update and OnGUI, and prints what these classes keep.
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine {

    public class Object {
        public string name;

        // Clones a GameObject with copies of its components, into the scene
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
            // Unlike Unity, the clone gets shallow copies of the components and no children, the
            // rotation is ignored, and no Awake runs on it.
            GameObject tempOriginal = (GameObject)original;
            GameObject tempClone = new GameObject(tempOriginal.name);
            tempClone.components.Clear();
            tempClone.activeSelf = tempOriginal.activeSelf;
            foreach (Component tempComponent in tempOriginal.components) {
                Component tempCopy = (Component)tempComponent.MemberwiseClone();
                tempCopy.gameObject = tempClone;
                tempClone.components.Add(tempCopy);
            }
            tempClone.transform.position = position;
            return tempClone;
        }

        // Takes a GameObject out of the scene
        public static void Destroy(Object tempObject) {
            // Removes the object from the scene at once and accepts only a GameObject; Unity
            // destroys at the end of the frame and also accepts components.
            GameObject.scene.Remove((GameObject)tempObject);
        }
    }

    public class GameObject : Object {
        // Every GameObject of the scene, in order of creation
        public static List<GameObject> scene = new List<GameObject>();

        public List<Component> components = new List<Component>();
        public bool activeSelf = true;

        public GameObject(string tempName) {
            name = tempName;
            AddComponent<Transform>();
            scene.Add(this);
        }

        public Transform transform { get { return GetComponent<Transform>(); } }

        public static GameObject Find(string tempName) {
            return scene.Find(g => g.activeSelf && g.name == tempName);
        }

        /// <summary>
        /// Only sets the flag; Unity also calls OnEnable or OnDisable, and Awake on first
        /// activation.
        /// </summary>
        public void SetActive(bool tempValue) {
            activeSelf = tempValue;
        }

        public T GetComponent<T>() where T : Component {
            return (T)components.Find(c => c is T);
        }

        public T AddComponent<T>() where T : Component, new() {
            T tempComponent = new T();
            tempComponent.gameObject = this;
            components.Add(tempComponent);
            return tempComponent;
        }
    }

    public class Component : Object {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component {
        // Runs the coroutine to its end, at once
        public void StartCoroutine(IEnumerator routine) {
            // What each step yields is ignored, unlike Unity, which resumes the coroutine on later
            // frames.
            while (routine.MoveNext()) {
            }
        }
    }

    public class Transform : Component {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Transform parent;
    }

    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion {
        public static Quaternion identity = new Quaternion();
    }

    public enum FontStyle { Normal, Bold }

    public class TextMesh : Component {
        public string text = string.Empty;
        public FontStyle fontStyle = FontStyle.Normal;
    }

    // An orthographic camera of size 5
    public class Camera : Component {
        public static Camera main {
            get {
                GameObject tempObject = GameObject.scene.Find(g => g.activeSelf && g.GetComponent<Camera>() != null);
                return tempObject == null ? null : tempObject.GetComponent<Camera>();
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 tempPoint) {
            float tempHalfHeight = 5f;
            float tempHalfWidth = tempHalfHeight * Screen.width / Screen.height;
            return new Vector3(transform.position.x + (tempPoint.x / Screen.width * 2f - 1f) * tempHalfWidth,
                               transform.position.y + (tempPoint.y / Screen.height * 2f - 1f) * tempHalfHeight,
                               tempPoint.z);
        }
    }

    public static class Screen {
        public static int width = 720;
        public static int height = 1280;
    }

    /// <summary>
    /// deltaTime is a fixed 1/60 s times timeScale, whereas Unity measures each frame's real
    /// duration.
    /// </summary>
    public static class Time {
        public static float timeScale = 1f;

        // Frames of 1/60 s
        public static float deltaTime { get { return timeScale / 60f; } }
    }

    // Kept in a file between runs, one "key<TAB>value" a line
    public static class PlayerPrefs {
        /// <summary>
        /// Unity keeps these in platform storage and writes them on quit or on Save; here every Set
        /// or DeleteKey rewrites the whole file at once.
        /// </summary>
        public static string file = "PlayerPrefs.txt";
        private static string loadedFile;
        private static Dictionary<string, string> values;

        private static Dictionary<string, string> Values() {
            if (loadedFile != file) {
                values = new Dictionary<string, string>();
                if (System.IO.File.Exists(file)) {
                    foreach (string tempLine in System.IO.File.ReadAllLines(file)) {
                        string[] tempParts = tempLine.Split('\t');
                        values[tempParts[0]] = tempParts[1];
                    }
                }
                loadedFile = file;
            }
            return values;
        }

        private static void Save() {
            List<string> tempLines = new List<string>();
            foreach (KeyValuePair<string, string> tempPair in values)
                tempLines.Add(tempPair.Key + "\t" + tempPair.Value);
            System.IO.File.WriteAllLines(file, tempLines);
        }

        public static int GetInt(string key, int defaultValue) {
            string tempValue;
            return Values().TryGetValue(key, out tempValue) ? int.Parse(tempValue) : defaultValue;
        }

        public static void SetInt(string key, int value) {
            SetString(key, value.ToString());
        }

        public static string GetString(string key, string defaultValue) {
            string tempValue;
            return Values().TryGetValue(key, out tempValue) ? tempValue : defaultValue;
        }

        public static void SetString(string key, string value) {
            Values()[key] = value;
            Save();
        }

        public static void DeleteKey(string key) {
            Values().Remove(key);
            Save();
        }
    }

    public static class Random {
        private static System.Random generator = new System.Random();

        // min inclusive, max exclusive
        public static int Range(int min, int max) {
            return generator.Next(min, max);
        }
    }

    public static class Mathf {
        public static int FloorToInt(float f) {
            return (int)System.Math.Floor(f);
        }
    }

    public static class Debug {
        public static void Log(object message) {
            System.Console.WriteLine(message);
        }
    }

    public struct Rect {
        /// <summary>
        /// The arguments are dropped, unlike Unity's Rect, which keeps them.
        /// </summary>
        public Rect(float x, float y, float width, float height) {
        }
    }

    public static class GUI {
        // The last label drawn, kept for the host's screen
        public static string label = string.Empty;

        public static void Label(Rect position, string text) {
            label = text;
        }
    }

    public class AudioClip : Object {
    }

    public class AudioSource : Component {
        // Names of the clips played, for the host's screen
        public List<string> played = new List<string>();

        public void PlayOneShot(AudioClip clip, float volumeScale) {
            played.Add(clip.name);
        }
    }

    public enum RuntimePlatform { WindowsEditor, Android, IPhonePlayer }

    public enum SystemLanguage { English, French, Unknown }

    public static class Application {
        /// <summary>
        /// Fixed to Android, whatever the machine runs on.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;

        public static SystemLanguage systemLanguage {
            get {
                string tempLanguage = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                if (tempLanguage == "fr")
                    return SystemLanguage.French;
                return tempLanguage == "en" ? SystemLanguage.English : SystemLanguage.Unknown;
            }
        }
    }

    public static class Handheld {
        /// <summary>
        /// Empty here; Unity shows the system's busy indicator on mobile.
        /// </summary>
        public static void StartActivityIndicator() {
        }

        public static void StopActivityIndicator() {
        }
    }

    public class WWWForm {
        public Dictionary<string, string> fields = new Dictionary<string, string>();

        public void AddField(string fieldName, string value) {
            fields[fieldName] = value;
        }

        public void AddField(string fieldName, int i) {
            fields[fieldName] = i.ToString();
        }
    }

    // A blocking form POST: text, or error
    public class WWW {
        public string text = string.Empty;
        public string error;

        /// <summary>
        /// Blocks until the response arrives; Unity's WWW returns at once and fills text and error
        /// once isDone.
        /// </summary>
        public WWW(string url, WWWForm form) {
            try {
                using (HttpClient tempClient = new HttpClient()) {
                    tempClient.Timeout = System.TimeSpan.FromSeconds(10);
                    HttpResponseMessage tempResponse = tempClient.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
                    text = tempResponse.Content.ReadAsStringAsync().Result;
                    if (!tempResponse.IsSuccessStatusCode)
                        error = (int)tempResponse.StatusCode + " " + tempResponse.ReasonPhrase;
                }
            } catch (System.Exception e) {
                error = e.GetBaseException().Message;
            }
        }
    }
}
