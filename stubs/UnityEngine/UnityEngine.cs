// Stand-in for the Unity engine, the game's host, which is not rebuilt here: no rendering and no
// physics, only the members that the scripts call, and Engine, which runs the frames.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Num = System.Numerics;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
    internal Num.Vector3 N => new Num.Vector3(x, y, z);
    public override string ToString() => System.FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
}

public struct Quaternion
{
    internal Num.Quaternion q;
    public static Quaternion identity => new Quaternion { q = Num.Quaternion.Identity };
    // System.Numerics turns by z, then x, then y, as Unity's Euler does.
    public static Quaternion Euler(float x, float y, float z) =>
        new Quaternion { q = Num.Quaternion.CreateFromYawPitchRoll(y * Deg, x * Deg, z * Deg) };
    const float Deg = (float)System.Math.PI / 180;
    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };
    public static Vector3 operator *(Quaternion a, Vector3 v)
    {
        Num.Vector3 r = Num.Vector3.Transform(v.N, a.q);
        return new Vector3(r.X, r.Y, r.Z);
    }
}

public static class Time
{
    public static float deltaTime { get; set; } = 0.02f;
}

public static class Random
{
    static readonly System.Random random = new System.Random();
    public static int Range(int min, int max) => random.Next(min, max);
}

public enum KeyCode { Space, CapsLock }
public enum ForceMode { Force, Impulse }

// Answers from what the host sets: axes by name and the keys held.
public static class Input
{
    public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
    public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKey(KeyCode key) => keys.Contains(key);
}

public static class Application
{
    // The level last asked for; scenes are not loaded.
    public static int loadedLevel { get; private set; }
    public static void LoadLevel(int index) { loadedLevel = index; }
}

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
        foreach (Component c in original.components.Skip(1))
        {
            Component clone = (Component)c.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }
}

public class GameObject : Object
{
    internal static readonly List<GameObject> scene = new List<GameObject>();
    internal readonly List<Component> components = new List<Component>();
    public string tag = "Untagged";
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        scene.Add(this);
    }

    public Transform transform => (Transform)components[0];
    public void SetActive(bool value) { activeSelf = value; }
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        T c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(o => o.activeSelf && o.CompareTag(tag)).ToArray();

    public void SendMessage(string methodName, object value)
    {
        foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
            b.Call(methodName, value);
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

// Moves and turns in the object's own axes.
public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
    public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

    // CreateWorld turns z away from the direction it is given.
    public void LookAt(Vector3 worldPosition)
    {
        rotation.q = Num.Quaternion.CreateFromRotationMatrix(Num.Matrix4x4.CreateWorld(default, (position - worldPosition).N, Num.Vector3.UnitY));
    }
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool started;

    // Calls the named method, private ones too, as the engine calls Start or OnCollisionEnter.
    internal void Call(string methodName, params object[] args) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

    public static void print(object message) { System.Console.WriteLine(message); }
}

// Sums what is added, at unit mass: Impulse as given, Force times deltaTime.
public class Rigidbody : Component
{
    public Vector3 velocity, angularVelocity;
    static Vector3 Change(Vector3 v, ForceMode mode) => mode == ForceMode.Impulse ? v : v * Time.deltaTime;
    public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { angularVelocity = angularVelocity + Change(torque, mode); }
    public void AddForce(float x, float y, float z, ForceMode mode) { velocity = velocity + Change(new Vector3(x, y, z), mode); }
}

public class Collider : Component { }

public class Collision
{
    public Collision(GameObject gameObject) { this.gameObject = gameObject; }
    public GameObject gameObject { get; }
}

public class Renderer : Component
{
    public bool enabled = true;
    public Material material;
}

public class MeshRenderer : Renderer { }
public class Material : Object { }

public class Camera : Behaviour
{
    public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
}

// The engine's frame loop, the one part that is not Unity's surface: for the enabled behaviours of
// every active object, Start once, then Update, then LateUpdate.
public static class Engine
{
    public static void Frame()
    {
        Call("Start", b => !b.started && (b.started = true));
        Call("Update", b => true);
        Call("LateUpdate", b => true);
    }

    static void Call(string methodName, System.Func<MonoBehaviour, bool> which)
    {
        foreach (MonoBehaviour b in GameObject.scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray())
            if (b.gameObject.activeSelf && b.enabled && which(b))
                b.Call(methodName);
    }

    // Empties the scene and the input, for tests.
    public static void Clear()
    {
        GameObject.scene.Clear();
        Input.axes.Clear();
        Input.keys.Clear();
    }
}
