// The start: plays the engine's part for src/, building each scene in code and running its frames, coroutines and triggers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program
{
    /// <summary>
    /// Components that have already had Awake and Start; Load empties it, so each component runs
    /// those two once per scene.
    /// </summary>
    static HashSet<Component> started = new();
    /// <summary>
    /// Objects whose collider counts as touching, kept so enter and exit fire once per crossing
    /// instead of every frame.
    /// </summary>
    static HashSet<GameObject> inside = new();

    public static void Main()
    {
        Load("menu");
        // Each input line is a button name; ten 0.1 s frames (one second) follow before the texts
        // and shape widths are printed.
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
        {
            Click(line);
            for (int i = 0; i < 10 && !Application.quit; i++) Frame();
            Console.WriteLine(string.Join(" | ", Live<Text>().Select(t => t.text).Concat(Live<move>().Select(m => m.tag + " " + m.transform.localScale.x.ToString("0.#")))));
        }
    }

    public static void Load(string scene)
    {
        // Emptying every static list first keeps objects, pending coroutines and trigger state
        // from the last scene out of the new one.
        GameObject.live.Clear(); MonoBehaviour.routines.Clear(); started.Clear(); inside.Clear();
        Console.WriteLine("scene " + scene);
        if (scene == "menu")
        {
            Spawner();
            Add<mainmenuscore>("highscore").high = Add<Text>("high");
            Add<menu>("buttons").gameObject.AddComponent<scinv>();
            Add<menutriggerexit>("centre");
        }
        if (scene == "SampleScene")
        {
            var s = Spawner();
            s.score = Add<Text>("score"); s.score.text = "0";
            s.AudioSource = s.gameObject.AddComponent<AudioSource>();
            s.effect = Prefab("effect");
            var c = Add<change>("selector");
            c.objects = Tags.Select(t => { var g = Add<trigger>(t).gameObject; g.tag = t; return g; }).ToArray();
            c.harom();
        }
        if (scene == "gameover")
        {
            var g = Add<gameoverstats>("stats");
            g.score = Add<Text>("score"); g.high = Add<Text>("high");
            g.gameObject.AddComponent<menu>();
        }
    }

    public static void Frame()
    {
        Time.deltaTime = 0.1f;
        foreach (var c in Live<MonoBehaviour>())
        {
            // Live is read before the loop, so components created mid-frame get Awake, Start and
            // Update only on the next frame.
            if (started.Add(c)) { Call(c, "Awake"); Call(c, "Start"); }
            Call(c, "Update");
        }
        // Copying then clearing keeps a coroutine that waits again from being counted twice; a 0.5
        // s wait ticks 0.4, 0.3, 0.2, 0.1 and resumes on the fifth frame.
        var routines = MonoBehaviour.routines.ToList(); MonoBehaviour.routines.Clear();
        foreach (var (e, t) in routines)
            if (t > 0.15f) MonoBehaviour.routines.Add((e, t - Time.deltaTime));
            else MonoBehaviour.Resume(e);
        var triggers = Live<MonoBehaviour>().Where(m => m is trigger || m is menutriggerexit).ToList();
        foreach (var shape in Live<Collider2D>())
        {
            bool touch = Math.Abs(shape.transform.localScale.x) < 1;
            // Touching means a width between -1 and 1; an Add or Remove that returns false means
            // no change, hence no event.
            if (touch ? !inside.Add(shape.gameObject) : !inside.Remove(shape.gameObject)) continue;
            foreach (var m in triggers) Call(m, touch ? "OnTriggerEnter2D" : "OnTriggerExit2D", shape);
        }
        // The scene switch waits until this frame's updates, coroutines and triggers are done.
        if (SceneManager.loading is string next) { SceneManager.loading = null; Load(next); }
    }

    public static void Click(string button)
    {
        foreach (var c in Live<MonoBehaviour>()) c.GetType().GetMethod(button)?.Invoke(c, null);
    }

    public static List<T> Live<T>() => GameObject.live.Where(g => g.activeSelf).SelectMany(g => g.parts.OfType<T>()).ToList();

    public static string[] Tags = { "harom", "negy", "kor" };
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
    /// <summary>
    /// Prefabs stay out of the live list, so only the copies made by Instantiate update or collide.
    /// </summary>
    static GameObject Prefab(string name) { var p = new GameObject(name); GameObject.live.Remove(p); return p; }
    /// <summary>
    /// Only non-public instance methods are found; a behaviour without the method is skipped.
    /// </summary>
    static void Call(object c, string method, params object[] args) => c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, args);

    static spawn Spawner()
    {
        var s = Add<spawn>("spawn");
        // Two seconds is twenty 0.1 s frames.
        s.timebtwspawn = 2;
        s.karaks = Tags.Select(t =>
        {
            // Width 5 starts each shape outside the touching range checked in Frame.
            var p = Prefab(t); p.tag = t; p.transform.localScale = new Vector3(5, 5);
            p.AddComponent<Collider2D>(); p.AddComponent<move>().speed = 1;
            return p;
        }).ToArray();
        return s;
    }
}
