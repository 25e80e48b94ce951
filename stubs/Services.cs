// Stand-in for Unity's Time, Input, Debug, Application, PlayerPrefs, attributes, SceneManager, the UI Text
// and InputField, and the ads service (which shows nothing and counts the ads it was asked to show).
using System.Globalization;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode { Escape }
    public enum TouchPhase { Began, Ended }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    // The host sets what is pressed, held, touched and where the mouse is.
    public static class Input
    {
        public static Vector3 mousePosition;
        public static readonly HashSet<KeyCode> keysDown = new();
        public static readonly HashSet<string> buttonsHeld = new();
        public static readonly List<Touch> touches = new();

        /// <summary>
        /// Stays true for as long as the host keeps the key in keysDown, while Unity's is true only
        /// in the frame the key went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetButton(string buttonName) => buttonsHeld.Contains(buttonName);
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Engine.Quit();
        /// <summary>
        /// Only prints the address, while Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    // Kept in memory and saved to the file that the PLAYERPREFS_FILE setting names (playerprefs.txt in
    // the working folder when it is not set): one "kind<TAB>key<TAB>value" line a key.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new();
        static string file;

        public static IReadOnlyDictionary<string, object> All => values;

        internal static void Load()
        {
            file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
            values.Clear();
            if (!File.Exists(file)) return;
            foreach (var line in File.ReadAllLines(file))
            {
                var part = line.Split('\t', 3);
                if (part.Length < 3) continue;
                values[part[1]] = part[0] switch
                {
                    "int" => int.Parse(part[2], CultureInfo.InvariantCulture),
                    "float" => float.Parse(part[2], CultureInfo.InvariantCulture),
                    _ => part[2],
                };
            }
        }

        public static void Save() => File.WriteAllLines(file, values.Select(v => v.Value switch
        {
            int i => "int\t" + v.Key + "\t" + i.ToString(CultureInfo.InvariantCulture),
            float f => "float\t" + v.Key + "\t" + f.ToString("R", CultureInfo.InvariantCulture),
            _ => "string\t" + v.Key + "\t" + v.Value,
        }));

        public static int GetInt(string key, int defaultValue = 0) => values.GetValueOrDefault(key) is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => values.GetValueOrDefault(key) is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.GetValueOrDefault(key) is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public class RangeAttribute : Attribute
    {
        /// <summary>
        /// Both bounds are ignored, while Unity's attribute keeps them as its min and max.
        /// </summary>
        public RangeAttribute(float min, float max) { }
    }

    public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        // Takes effect at the end of the frame.
        public static void LoadScene(string sceneName) => Engine.nextScene = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Engine.SceneName };
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }
        public static int shown { get; private set; }

        /// <summary>
        /// Both arguments are ignored and the service counts as ready at once.
        /// </summary>
        public static void Initialize(string gameId, bool testMode) => isInitialized = true;
        public static void Show()
        {
            if (isInitialized) shown++;
        }

        internal static void Reset()
        {
            isInitialized = false;
            shown = 0;
        }
    }
}
