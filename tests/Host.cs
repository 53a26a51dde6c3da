// Plays the engine's part for the tests: a fresh scene, objects built as a scene file would
// (fields set before Awake), and the log as the game writes it.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Host
{
    public static readonly List<string> Logs = new List<string>();

    static Host()
    {
        Application.logMessageReceived += (text, stack, type) => Logs.Add(text);
    }

    /// <summary>Unloads the last test's scene and forgets saved data, as a fresh install.</summary>
    public static void NewScene()
    {
        SceneManager.LoadScene("Test");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Logs.Clear();
    }

    public static string Scene => SceneManager.GetActiveScene().name;

    public static GameObject Obj(string name, bool active = true, Transform parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    public static T Add<T>(string name = null, Transform parent = null) where T : Component =>
        Obj(name ?? typeof(T).Name, true, parent).AddComponent<T>();

    /// <summary>Adds a behaviour whose fields are set before its Awake, as a loaded scene does.</summary>
    public static T Build<T>(Action<T> setup, string name = null) where T : Component
    {
        var go = Obj(name ?? typeof(T).Name, false);
        var c = go.AddComponent<T>();
        setup(c);
        go.SetActive(true);
        return c;
    }

    public static Text Text(string name = "Text") => Add<Text>(name);
    public static Image Image(string name = "Image") => Add<Image>(name);
    public static Sprite Sprite(string name) => new Sprite { name = name };
    public static Texture Texture(string name) => new Texture { name = name };

    public static T[] Many<T>(int count, Func<int, T> make) => Enumerable.Range(0, count).Select(make).ToArray();
}
