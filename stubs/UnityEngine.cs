// Stand-in for the game engine's UnityEngine namespace: not the engine, a plain one-world frame loop
// with only the members that the game's scripts call. World is the part that plays the engine:
// a test or the start builds objects in code, sends contact messages and steps frames with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.Advertisements;
using GooglePlayGames;

namespace UnityEngine
{
    public static class World
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(Object target, float at)> toDestroy = new List<(Object, float)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<(int index, bool additive, AsyncOperation operation, int frame)> loads = new List<(int, bool, AsyncOperation, int)>();
        /// <summary>What each scene holds: the code that builds its objects, by build index.</summary>
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static readonly Dictionary<string, int> sceneIndexes = new Dictionary<string, int>();
        /// <summary>Exceptions that scripts threw in engine calls; the engine logs them and goes on.</summary>
        public static readonly List<Exception> errors = new List<Exception>();
        public static int frame;
        internal static int activeScene;

        /// <summary>A fresh world: no objects, time at zero, the given save folder.</summary>
        public static void Reset(string saveFolder)
        {
            foreach (var go in objects) go.MarkDestroyed();
            objects.Clear(); toDestroy.Clear(); routines.Clear(); invokes.Clear(); loads.Clear();
            scenes.Clear(); sceneIndexes.Clear(); errors.Clear();
            frame = activeScene = 0;
            Time.timeScale = 1f; Time.time = Time.realtimeSinceStartup = Time.deltaTime = 0f;
            Input.keysHeld.Clear(); Input.mouseButtonsHeld.Clear();
            Screen.width = 1920; Screen.height = 1080;
            Application.persistentDataPath = saveFolder;
            Application.targetFrameRate = -1;
            Advertisement.isInitialized = false;
            Advertisement.nextResult = ShowResult.Finished;
            PlayGamesPlatform.Instance = new PlayGamesPlatform();
        }

        /// <summary>Runs frames of the given length in real seconds.</summary>
        public static void Step(float seconds = 1f / 60f, int frames = 1)
        {
            for (int n = 0; n < frames; n++)
            {
                frame++;
                Time.realtimeSinceStartup += seconds;
                Time.deltaTime = seconds * Time.timeScale;
                Time.time += Time.deltaTime;
                foreach (var b in Live()) Begin(b);
                // FixedUpdate runs exactly once a frame, with the frame's own deltaTime, and not
                // at all while timeScale is 0; Unity runs it on a fixed step, zero or more times a
                // frame.
                if (Time.timeScale > 0f)
                {
                    Tick("FixedUpdate");
                    // Only velocity moves a body here: there is no gravity (gravityScale is never
                    // read) and there are no collisions, unlike Unity's 2D physics.
                    foreach (var rb in objects.ToList().Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()))
                        if (rb != null && !rb.isKinematic) rb.transform.position += (Vector3)(rb.velocity * Time.deltaTime);
                }
                Tick("Update");
                routines.RemoveAll(r => r.owner == null);
                foreach (var r in routines.ToList())
                    if (routines.Contains(r) && r.owner.gameObject.activeInHierarchy && r.frame < frame && !(r.wait is YieldInstruction y && y.Waiting)) r.Next();
                foreach (var i in invokes.ToList())
                    if (Time.time >= i.at) { invokes.Remove(i); if (i.owner != null) Call(i.owner, i.method); }
                foreach (var load in loads.ToList())
                    if (!load.additive || load.frame < frame) { loads.Remove(load); Load(load.index, load.additive); if (load.operation != null) load.operation.isDone = true; }
                foreach (var d in toDestroy.ToList())
                    if (Time.time >= d.at) { toDestroy.Remove(d); DestroyNow(d.target); }
            }
        }

        static void Begin(MonoBehaviour b)
        {
            if (!b.started) { b.started = true; Call(b, "Start"); }
        }

        /// <summary>Sends FixedUpdate or Update; a script made earlier in the frame gets its Start first.</summary>
        static void Tick(string name)
        {
            foreach (var b in Live()) { Begin(b); Call(b, name); }
        }

        static List<MonoBehaviour> Live() => objects.ToList().Where(o => o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).Where(b => b.enabled).ToList();

        internal static void Call(MonoBehaviour target, string name, object argument = null)
        {
            if (target == null) return;
            var method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try { method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument }); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        internal static void Report(Exception e)
        {
            errors.Add(e);
            Console.Error.WriteLine(e);
        }

        internal static void Start(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Routine { owner = owner, routine = routine };
            routines.Add(r);
            r.Next();
        }

        internal static void StopAll(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

        internal static void Invoke(MonoBehaviour owner, string method, float seconds) => invokes.Add((owner, method, Time.time + seconds));

        internal static void Destroy(Object target, float seconds) => toDestroy.Add((target, Time.time + seconds));

        internal static void DestroyNow(Object target)
        {
            if (target == null) return;
            if (target is GameObject go)
            {
                foreach (var child in objects.Where(o => o.transform.parent == go.transform).ToList()) DestroyNow(child);
                // Only OnDisable is sent; Unity also sends OnDestroy to each script of a destroyed
                // object.
                if (go.activeInHierarchy) foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) if (b.enabled) Call(b, "OnDisable");
                go.MarkDestroyed();
                objects.Remove(go);
            }
            else if (target is Component c)
            {
                if (c is MonoBehaviour b && b.enabled && c.gameObject.activeInHierarchy) Call(b, "OnDisable");
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        static void Load(int index, bool additive)
        {
            if (!additive)
            {
                foreach (var go in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) DestroyNow(go);
                activeScene = index;
            }
            // An index with no builder still becomes the active scene, now empty; Unity reports an
            // error for a scene missing from the build and loads nothing.
            if (scenes.TryGetValue(index, out var build)) build();
        }

        /// <summary>Sends a message such as Update or OnApplicationQuit to every live script.</summary>
        internal static void Broadcast(string name)
        {
            foreach (var b in Live()) Call(b, name);
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public object wait;
            public int frame;

            public void Next()
            {
                frame = World.frame;
                try
                {
                    if (routine.MoveNext()) { wait = routine.Current; return; }
                }
                catch (Exception e) { Report(e); }
                routines.Remove(this);
            }
        }
    }

    public class Object
    {
        internal bool destroyed;
        public string name;

        static Object Alive(Object o) => o is null || o.destroyed ? null : o;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(Alive(a), Alive(b));
        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(Object obj) => World.Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) => World.Destroy(obj, t);
        public static void DontDestroyOnLoad(Object target) => ((target as GameObject) ?? ((Component)target).gameObject).kept = true;

        public static Object FindObjectOfType(Type type) => World.objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);

        /// <summary>Copies a GameObject with its components (not its children), points the copies' fields that
        /// held the original or its components at the copy's own, then wakes the copies.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            var own = new Dictionary<Object, Object> { [original] = copy, [original.transform] = copy.transform };
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                // A shallow copy: arrays and lists in a script's fields are shared with the
                // original, where Unity's copy gets its own.
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour b) b.started = b.awoken = false;
                copy.components.Add(clone);
                own[c] = clone;
            }
            foreach (var clone in copy.components)
                for (var t = clone.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(clone) is Object o && own.TryGetValue(o, out var mine)) f.SetValue(clone, mine);
            foreach (var b in copy.components.OfType<MonoBehaviour>().ToList()) copy.Wake(b);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            World.objects.Add(this);
        }

        /// <summary>Adds a component: a [Serializable] class field is never null, then Awake and OnEnable run
        /// (on an inactive object, when it is activated).</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            foreach (var f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.FieldType.IsClass && f.FieldType.IsSerializable && !typeof(Object).IsAssignableFrom(f.FieldType)
                    && f.GetValue(c) == null && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
            components.Add(c);
            if (c is MonoBehaviour b) Wake(b);
            return c;
        }

        /// <summary>Awake runs once, when the object is first active; then OnEnable.</summary>
        internal void Wake(MonoBehaviour b)
        {
            if (!activeInHierarchy) return;
            if (!b.awoken) { b.awoken = true; World.Call(b, "Awake"); }
            if (b.enabled) World.Call(b, "OnEnable");
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>Calls the named method on every script of this object, as contacts and triggers reach them.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no script has is skipped silently; Unity's SendMessage by default logs
            // an error when nothing receives it.
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) World.Call(b, methodName, value);
        }

        public void SetActive(bool value)
        {
            if (value == active) return;
            if (!value) Notify(false);
            active = value;
            if (value) Notify(true);
        }

        void Notify(bool enable)
        {
            foreach (var go in World.objects.Where(o => o == this || o.transform.IsChildOf(transform)).ToList())
                foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
                    if (enable) go.Wake(b);
                    else if (b.awoken && b.enabled && go.activeInHierarchy) World.Call(b, "OnDisable");
        }

        internal void MarkDestroyed()
        {
            destroyed = true;
            foreach (var c in components) c.destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (value == isEnabled) return;
                isEnabled = value;
                if (this is MonoBehaviour b && gameObject.activeInHierarchy) World.Call(b, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started, awoken;
        public bool useGUILayout = true;
        /// <summary>Runs the routine up to its first yield now, and on from there in the frames that follow.</summary>
        public void StartCoroutine(IEnumerator routine) => World.Start(this, routine);
        public void StopAllCoroutines() => World.StopAll(this);
        public void Invoke(string methodName, float time) => World.Invoke(this, methodName, time);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>The world position; a child keeps its offset from its parent as the parent moves.</summary>
        public Vector3 position
        {
            // The parent's rotation is not applied to the offset; in Unity a child also turns
            // about its parent.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set { var p = position; parentTransform = value; position = p; }
        }

        public Vector3 up => rotation * new Vector3(0f, 1f, 0f);
        public Vector3 right => rotation * new Vector3(1f, 0f, 0f);
        public void Translate(Vector3 translation) => position += rotation * translation;
        /// <summary>
        /// False for the transform itself, unlike Unity's IsChildOf, which returns true for it;
        /// Notify checks o == this for that case.
        /// </summary>
        internal bool IsChildOf(Transform t) => parent != null && (parent == t || parent.IsChildOf(t));
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        public float mass = 1f;
        public bool isKinematic;
        /// <summary>Changes the velocity by force over mass for one physics step.</summary>
        public void AddForce(Vector2 force) => velocity += force * (Time.deltaTime / mass);
    }

    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }
    public class Joint2D : Behaviour { }

    public class SpriteRenderer : Behaviour
    {
        public Color color = Color.white;
        public Material material = new Material();
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class Animator : Behaviour
    {
        public float speed = 1f;
        /// <summary>The parameters that the scripts set, by name.</summary>
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetBool(string name, bool value) => parameters[name] = value;
    }

    public class AudioSource : Behaviour
    {
        float level = 1f;
        public AudioClip clip;
        /// <summary>A source plays from the start, as one set to play on awake.</summary>
        public bool isPlaying { get; private set; } = true;
        /// <summary>Kept between 0 and 1.</summary>
        public float volume { get => level; set => level = Math.Clamp(value, 0f, 1f); }
        public void Stop() => isPlaying = false;
    }

    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public float aspect;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        /// <summary>Game time: the sum of the scaled frame times.</summary>
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode { Space }

    public static class Input
    {
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        public static readonly HashSet<int> mouseButtonsHeld = new HashSet<int>();
        public static bool GetKey(KeyCode key) => keysHeld.Contains(key);
        public static bool GetMouseButton(int button) => mouseButtonsHeld.Contains(button);
    }

    public static class Application
    {
        public static string persistentDataPath = Path.GetTempPath();
        public static int targetFrameRate = -1;
        /// <summary>Sends OnApplicationQuit to every live script.</summary>
        public static void Quit() => World.Broadcast("OnApplicationQuit");
    }

    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    /// <summary>Keeps its values in a file of the save folder, so they outlast a restart.</summary>
    public static class PlayerPrefs
    {
        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        static Dictionary<string, string> Read() => File.Exists(FilePath)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue) => Read().TryGetValue(key, out var v) ? v : defaultValue;

        public static void SetString(string key, string value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllText(FilePath, JsonSerializer.Serialize(prefs));
        }
    }

    /// <summary>Writes and reads public fields.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        /// <summary>
        /// Also writes and reads public properties, which Unity's JsonUtility leaves out.
        /// </summary>
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    /// <summary>One Sprite per file of a folder under the program's Resources/, ordered by name.</summary>
    public static class Resources
    {
        public static Object[] LoadAll(string path)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (!Directory.Exists(folder)) return new Object[0];
            return Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => (Object)new Sprite { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Gizmos
    {
        /// <summary>Draws in the editor only: nothing here.</summary>
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    public static class Mathf
    {
        public static float Cos(float f) => (float)Math.Cos(f);
        public static float Sin(float f) => (float)Math.Sin(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>From min up to, not including, max.</summary>
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
    }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    public class YieldInstruction
    {
        internal virtual bool Waiting => false;
    }

    /// <summary>Waits in game time, which follows timeScale.</summary>
    public class WaitForSeconds : YieldInstruction
    {
        readonly float end;
        public WaitForSeconds(float seconds) { end = Time.time + seconds; }
        internal override bool Waiting => Time.time < end;
    }

    public class WaitForSecondsRealtime : YieldInstruction
    {
        readonly float end;
        public WaitForSecondsRealtime(float seconds) { end = Time.realtimeSinceStartup + seconds; }
        internal override bool Waiting => Time.realtimeSinceStartup < end;
    }

    public class WaitWhile : YieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        internal override bool Waiting => predicate();
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        /// <summary>Equal when closer than 1e-5, as the engine compares them.</summary>
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";

        /// <summary>Moves current toward target by at most maxDistanceDelta, never past it.</summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var toTarget = target - current;
            float distance = toTarget.magnitude;
            return distance <= maxDistanceDelta || distance == 0f ? target : current + toTarget / distance * maxDistanceDelta;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        /// <summary>Rotates by z degrees about the z axis, then x about x, then y about y.</summary>
        public static Quaternion Euler(Vector3 euler)
        {
            Quaternion About(float degrees, float ax, float ay, float az)
            {
                double half = degrees * Math.PI / 360.0;
                float s = (float)Math.Sin(half);
                return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
            }
            return About(euler.y, 0, 1, 0) * About(euler.x, 1, 0, 0) * About(euler.z, 0, 0, 1);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var r = q * new Quaternion(v.x, v.y, v.z, 0f) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color blue => new Color(0f, 0f, 1f);
        public static Color white => new Color(1f, 1f, 1f);
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }
}
