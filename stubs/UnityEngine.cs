// A plain stand-in for Unity, which cannot run here.
global using Vector3 = System.Numerics.Vector3;
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }
public enum ForceMode { Impulse }
public enum KeyCode { A = 'a', D = 'd', S = 's', Mouse0 = 'm' }
public record Collision(GameObject gameObject);
/// <summary>
/// Ends by game time, not real time as in Unity.
/// </summary>
public class WaitForSecondsRealtime(float seconds) { public float end = Time.time + seconds; }
public static class Time { public static float time, deltaTime = 0.02f; }

public static class Vector3Directions
{
    extension(Vector3) {
        public static Vector3 up => Vector3.UnitY;
        public static Vector3 forward => Vector3.UnitZ;
    }
}

public record struct Quaternion(Vector3 eulerAngles) { public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z)); }

public static class Mathf { public const float PI = MathF.PI, Epsilon = float.Epsilon; public static float Sin(float f) => MathF.Sin(f); }

public static class Input
{
    static HashSet<KeyCode> held = [], before = [];
    public static void Hold(IEnumerable<KeyCode> keys) => (before, held) = (held, [.. keys]);
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !before.Contains(key);
    public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public void Rotate(Vector3 angles) => rotation = new(rotation.eulerAngles + angles);
}

public class GameObject
{
    public int layer;
    public Transform transform = new();
    internal List<Component> components = [];
    public T AddComponent<T>() where T : Component, new() {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    /// <summary>
    /// Throws when no component matches, where Unity returns null.
    /// </summary>
    public T GetComponent<T>() => gameObject.components.OfType<T>().First();
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public bool freezeRotation;
    /// <summary>
    /// Unlike Unity, adds force straight to velocity, ignoring mass, mode and the body's rotation.
    /// </summary>
    public void AddRelativeForce(Vector3 force, ForceMode mode) => velocity += force;
}

public class MonoBehaviour : Component
{
    bool started;
    List<IEnumerator> coroutines = [];
    public void StartCoroutine(IEnumerator coroutine) { if (coroutine.MoveNext()) coroutines.Add(coroutine); }
    /// <summary>
    /// Searches only this script's nonpublic methods; Unity calls every script on the GameObject.
    /// </summary>
    public void SendMessage(string name, params object[] args) =>
        GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);

    public static void Step(params MonoBehaviour[] scripts) {
        foreach (var script in scripts) {
            if (!script.started) script.SendMessage("Start");
            script.started = true;
            script.SendMessage("FixedUpdate");
            script.SendMessage("Update");
            script.coroutines.RemoveAll(c => !(c.Current is WaitForSecondsRealtime wait && Time.time < wait.end) && !c.MoveNext());
        }
        Time.time += Time.deltaTime;
    }
}
