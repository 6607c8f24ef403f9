// The Unity player's part: builds src/'s scenes, runs a frame per line.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {
    public static GameObject Menu, Heart, Spikes;

    static void Main() {
        // Each standard-input line is one frame; the loop stops when input ends or
        // Application.Quit sets the quit flag.
        for (Begin(); !Application.quit && Console.ReadLine() is string line;) Console.WriteLine(Step(line));
    }

    public static void Begin() {
        // These are made once, outside the scene builders, so every rebuilt scene is handed these
        // same objects.
        GameObject fadeIn = new("FadeIn"), fadeOut = new("FadeOut"), burst = new("Burst", new AudioSource(), new Tag_SFX(), new Util_Destroy());
        SceneManager.Start(
            ("preloader", () => [new("Manager", Set(Set(new Manager_Game(), "fadeInCanvas", fadeIn), "fadeOutCanvas", fadeOut))]),
            ("mainMenu", () => [Menu = new("Menu", new CCanvas_MainMenu()), new("Music", new AudioSource(), new Tag_BGM())]),
            ("level1", () => [
                Heart = new("Heart", Set(new Controller_Heart(), "burst", burst)) { transform = { position = new(3, 1, 0) } },
                new("Camera", Set(new Controller_Camera(), "target", Heart.transform)),
                new("MoveHint", new Text(), new UI_FadeAfter()),
                new("ShakeHint", new Text(), Set(new UI_FadeAfter(), "hKey", true)),
                Spikes = new("Spikes") { tag = "DANGER" }]));
    }

    public static string Step(string line) {
        var words = line.Split();
        // Each word becomes a message such as PressPlay; a word the menu has no method for does
        // nothing.
        foreach (var word in words) if (Menu) Menu.SendMessage("Press" + word);
        if (Heart && words.Contains("Hit")) Heart.SendMessage("OnCollisionEnter2D", new Collision2D(Spikes));
        SceneManager.Frame(words);
        // The scene name comes first, then one entry per live object, joined by semicolons.
        return string.Join("; ", SceneManager.objects.Select(Show).Prepend(SceneManager.GetActiveScene().name));
    }

    static string Show(GameObject g) {
        var t = g.transform;
        // The 0.## format keeps at most two decimals, so 0.176 prints as 0.18; scale is shown only
        // below 1.
        return $"{g.name} {t.position.x:0.##},{t.position.y:0.##}" + (t.localScale.x < 1 ? $" x{t.localScale.x:0.##}" : "")
            + (t.GetComponent<Text>() is { } text ? $" a{text.color.a:0.##}" : "") + (t.GetComponent<AudioSource>() is { mute: true } ? " muted" : "");
    }

    /// <summary>
    /// Writes a non-public field declared on T itself; an unknown name makes GetField return null,
    /// so SetValue throws.
    /// </summary>
    static T Set<T>(T component, string field, object value) {
        typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
        return component;
    }
}
