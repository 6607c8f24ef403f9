// Stands in for Unity's scene manager, with the player's scene list and frame step.
using System;

namespace UnityEngine.SceneManagement;

public record struct Scene(string name);
public enum LoadSceneMode { Single }

public static class SceneManager {
    public static Action<Scene, LoadSceneMode> sceneLoaded;
    public static List<GameObject> objects = [];
    static (string name, Func<GameObject[]> build)[] scenes;
    static List<(MonoBehaviour b, IEnumerator e, float wait)> routines = [];
    internal static int next;

    public static Scene GetActiveScene() => new(scenes[Application.loadedLevel].name);
    public static void LoadScene(string name) => next = Array.FindIndex(scenes, s => s.name == name);

    public static void Start(params (string, Func<GameObject[]>)[] buildScenes) {
        objects.ForEach(Object.Destroy);
        (sceneLoaded, scenes) = (null, buildScenes);
        Load(0);
    }

    public static void Frame(string[] input) {
        Input.keys = input;
        foreach (var g in objects.ToArray()) g.SendMessage("Update");
        var due = routines;
        routines = [];
        foreach (var (b, e, wait) in due) if (b) Run(b, e, wait - Time.deltaTime);
        if (next >= 0) Load(next);
        objects.RemoveAll(g => !g);
    }

    static void Load(int index) {
        (Application.loadedLevel, next) = (index, -1);
        foreach (var g in objects) if (!g.keep) Object.Destroy(g);
        Add(scenes[index].build());
        sceneLoaded?.Invoke(GetActiveScene(), default);
    }

    internal static void Add(GameObject[] added) {
        objects.AddRange(added);
        // Only Awake is sent on creation, unlike Unity, which also calls Start before a
        // behaviour's first Update.
        foreach (var g in added) g.SendMessage("Awake");
    }

    internal static void Run(MonoBehaviour b, IEnumerator e, float wait = 0) {
        if (wait > 0) routines.Add((b, e, wait));
        else if (e.MoveNext()) routines.Add((b, e, (e.Current as WaitForSeconds)?.seconds ?? 0));
    }
}
