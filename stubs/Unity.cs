// Stand-in for the Unity engine, not the real thing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
    public static Vector2 operator *(Vector2 a, float f) => new(a.x * f, a.y * f);
    public override string ToString() => $"{x:0.##} {y:0.##}";
}

public class Object
{
    public static GameObject Instantiate(GameObject original) =>
        new(original.name, original.components.Select(c => (Component)c.MemberwiseClone()).ToArray())
        {
            tag = original.tag, transform = { position = original.transform.position }
        };

    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it only at the end of the current
    /// frame.
    /// </summary>
    public static void Destroy(GameObject obj) => Player.objects.Remove(obj);
}

public class Transform
{
    public Vector2 position, right = new(1, 0);
    public void Translate(Vector2 v) => position += v;
}

public class GameObject : Object
{
    public string name, tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform = new();
    public Component[] components;

    public GameObject(string name, params Component[] components)
    {
        this.name = name;
        this.components = components;
        foreach (var c in components) c.gameObject = this;
        Player.objects.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => Player.objects.Find(o => o.activeSelf && o.name == name);

    public void SendMessage(string method, params object[] args)
    {
        foreach (var m in components.OfType<MonoBehaviour>()) Player.Call(m, method, args);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public override string ToString() => "";
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine)
    {
        // Only a WaitForSeconds may be yielded here, unlike Unity, which also accepts null and
        // other yield instructions.
        if (routine.MoveNext()) Player.routines.Add((this, routine, Player.time + ((WaitForSeconds)routine.Current).seconds));
    }

    public void StartCoroutine(string method) => StartCoroutine((IEnumerator)Player.Call(this, method));
    public void StopCoroutine(IEnumerator routine) => Player.routines.RemoveAll(r => r.e == routine);
    public void Invoke(string method, float time) => StartCoroutine(Later(method, time));

    IEnumerator Later(string method, float time)
    {
        yield return new WaitForSeconds(time);
        Player.Call(this, method);
    }
}

public record WaitForSeconds(float seconds);

public class TextAreaAttribute : Attribute
{
    public TextAreaAttribute(int minLines, int maxLines) { }
}

public class Animator : Component
{
    Dictionary<string, bool> flags = new();
    public void SetBool(string name, bool value) => flags[name] = value;
    public override string ToString() => string.Concat(flags.Select(f => $" {f.Key}={f.Value}"));
}

public class Rigidbody2D : Component
{
    public float gravityScale = 1;
    public Vector2 velocity;
    public void AddForce(Vector2 force) => velocity += force * Player.frame;
}

public class Collider2D : Component
{
    public Vector2 size = new(1, 1);
    public bool Contains(Vector2 p) => Math.Abs(p.x - transform.position.x) <= size.x / 2 && Math.Abs(p.y - transform.position.y) <= size.y / 2;
}

public enum KeyCode { Escape }

public static class Input
{
    public static Vector2 mousePosition;
    public static bool mouseButton;
    public static KeyCode? key;
    public static bool GetKeyDown(KeyCode k) => key == k;
}

public class Camera
{
    public static Camera main = new();
    /// <summary>
    /// Returns the point unchanged, unlike Unity, which converts screen coordinates to world
    /// coordinates, so mouse commands here are given in world units.
    /// </summary>
    public Vector2 ScreenToWorldPoint(Vector2 p) => p;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Application
{
    /// <summary>
    /// Only sets a flag that ends the command loop, unlike Unity, which closes the player.
    /// </summary>
    public static void Quit() => Player.quit = true;
}

public static class Player
{
    public const float frame = 0.02f;
    public static float time;
    public static bool quit;
    public static Dictionary<string, Action> scenes = new();
    public static List<GameObject> objects = new();
    internal static List<(MonoBehaviour m, IEnumerator e, float at)> routines = new();
    static HashSet<MonoBehaviour> started = new();
    static GameObject pressed;
    static bool held;

    internal static object Call(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);

    // Unity's order: physics, triggers, mouse, Start, Update, coroutines.
    public static void Step()
    {
        time += frame;
        var live = objects.Where(o => o.activeSelf).ToArray();
        foreach (var body in live.SelectMany(o => o.components.OfType<Rigidbody2D>()))
        {
            body.velocity += new Vector2(0, -9.81f * body.gravityScale * frame);
            body.transform.position += body.velocity * frame;
            foreach (var o in live)
                if (o != body.gameObject && o.GetComponent<Collider2D>()?.Contains(body.transform.position) == true)
                    o.SendMessage("OnTriggerStay2D", body.gameObject.GetComponent<Collider2D>());
        }
        if (Input.mouseButton != held)
        {
            held = Input.mouseButton;
            if (held) pressed = live.LastOrDefault(o => o.GetComponent<Collider2D>()?.Contains(Input.mousePosition) == true);
            pressed?.SendMessage(held ? "OnMouseDown" : "OnMouseUp");
        }
        foreach (var m in live.SelectMany(o => o.components.OfType<MonoBehaviour>()))
            if (started.Add(m)) Call(m, "Start");
        foreach (var o in live) o.SendMessage("Update");
        foreach (var r in routines.ToArray())
            if (time >= r.at && routines.Remove(r)) r.m.StartCoroutine(r.e);
        Input.key = null;
    }
}
