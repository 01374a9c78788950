// Stand-in for the Unity engine (namespace UnityEngine): a plain replacement with only the
// members the game's scripts call, plus the player loop (Player) that the host example drives.
// Nothing is drawn: objects, scales, textures and colliders are plain data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The player loop: scenes by name, frames of 0.02 s, and the input of one frame.
    /// </summary>
    public static class Player
    {
        public static string Level;
        public static double Now;
        public static KeyCode? KeyDown, KeyUp;
        public static bool MouseDown, MouseUp;
        public static Vector3 MousePosition;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        static List<MonoBehaviour> awaking;
        internal static string PendingLevel;

        public static void Register(string scene, Action build)
        {
            Scenes[scene] = build;
        }

        public static bool HasScene(string scene)
        {
            return Scenes.ContainsKey(scene);
        }

        /// <summary>
        /// Drops the old scene's objects and builds the new one; Awake runs once it is built.
        /// </summary>
        public static void Load(string scene)
        {
            foreach (GameObject o in Objects.ToArray())
            {
                Object.Destroy(o);
            }
            Coroutines.Clear();
            Level = scene;
            Console.WriteLine("Loaded level " + scene);
            awaking = new List<MonoBehaviour>();
            Action build;
            if (Scenes.TryGetValue(scene, out build))
            {
                build();
            }
            List<MonoBehaviour> built = awaking;
            awaking = null;
            // Awake reaches every behaviour built, even one on an object made inactive during the
            // build. Unity instead waits to call Awake until the object is activated.
            built.ForEach(Awake);
        }

        internal static void Awake(MonoBehaviour behaviour)
        {
            if (awaking != null)
            {
                awaking.Add(behaviour);
            }
            else
            {
                Send(behaviour, "Awake");
            }
        }

        /// <summary>
        /// One frame: Start where due, FixedUpdate, Update, coroutines; then the input is
        /// cleared and a level asked for is loaded.
        /// </summary>
        public static void Frame()
        {
            Now += Time.deltaTime;
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started).ToList())
            {
                b.started = true;
                IEnumerator routine = Send(b, "Start") as IEnumerator;
                if (routine != null)
                {
                    b.StartCoroutine(routine);
                }
            }
            Behaviours().ForEach(b => Send(b, "FixedUpdate"));
            Behaviours().ForEach(b => Send(b, "Update"));
            foreach (Coroutine c in Coroutines.ToArray())
            {
                if (c.owner.gameObject.destroyed)
                {
                    Coroutines.Remove(c);
                }
                else if (Now >= c.resumeAt - 1e-6)
                {
                    Step(c);
                }
            }
            KeyDown = KeyUp = null;
            MouseDown = MouseUp = false;
            if (PendingLevel != null)
            {
                string level = PendingLevel;
                PendingLevel = null;
                Load(level);
            }
        }

        public static void Wait(double seconds)
        {
            for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
            {
                Frame();
            }
        }

        internal static void Start(Coroutine c)
        {
            Coroutines.Add(c);
            Step(c);
        }

        static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext())
            {
                Coroutines.Remove(c);
                return;
            }
            WaitForSeconds wait = c.routine.Current as WaitForSeconds;
            c.resumeAt = Now + (wait == null ? 0 : wait.seconds);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>
        /// Calls a message method by name, private ones too, as the engine does.
        /// </summary>
        internal static object Send(object target, string method)
        {
            if (target is Component c && c.gameObject.destroyed)
            {
                return null;
            }
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return m == null ? null : m.Invoke(target, null);
        }
    }

    internal class Coroutine
    {
        public MonoBehaviour owner;
        public IEnumerator routine;
        public double resumeAt;
    }

    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Removal is immediate here, and only a GameObject is affected. Unity defers destruction
        /// to the end of the current update and also destroys components and assets passed to it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject o = obj as GameObject;
            if (o != null)
            {
                o.destroyed = true;
                Player.Objects.Remove(o);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        public readonly Renderer renderer = new Renderer();

        public GameObject(string name)
        {
            this.name = name;
            Player.Objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed; }
        }

        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public static GameObject Find(string name)
        {
            return Player.Objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour b)
            {
                Player.Awake(b);
            }
            return component;
        }

        /// <summary>
        /// Calls the method on every component of this object that has it.
        /// </summary>
        public void SendMessage(string method)
        {
            // A method that no component has is skipped silently. Unity's default SendMessage logs
            // an error when there is no receiver.
            components.ToList().ForEach(c => Player.Send(c, method));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Returns nothing, whereas Unity returns a Coroutine handle that can be passed to
        /// StopCoroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Player.Start(new Coroutine { owner = this, routine = routine });
        }
    }

    public class Transform
    {
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Renderer
    {
        public readonly Material material = new Material();
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Texture : Object
    {
    }

    public class AudioSource : Component
    {
        public void Play()
        {
            Console.WriteLine("Sound " + name);
        }
    }

    /// <summary>
    /// A box of the given size around its object's position.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Holds(Vector3 point)
        {
            Vector3 p = transform.position;
            return Math.Abs(point.x - p.x) <= size.x / 2 && Math.Abs(point.y - p.y) <= size.y / 2;
        }
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// maxDistance and the z coordinate are ignored, and the first active object in creation
        /// order whose box holds the point wins. Unity gives the nearest collider along the ray
        /// within the distance.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            hit.collider = Player.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider>()).FirstOrDefault(c => c != null && c.Holds(ray.origin));
            return hit.collider != null;
        }
    }

    /// <summary>
    /// The screen and the world share one plane, so a screen point is its own ray's origin.
    /// </summary>
    public class Camera
    {
        public static readonly Camera main = new Camera();

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = position };
        }
    }

    public enum KeyCode
    {
        Escape,
        Keypad1,
        Keypad3,
        Keypad4,
        Keypad6
    }

    public static class Input
    {
        public static Vector3 mousePosition
        {
            get { return Player.MousePosition; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Player.KeyDown == key;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return Player.KeyUp == key;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && Player.MouseDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && Player.MouseUp;
        }
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02, whereas in Unity deltaTime is the measured length of each frame and
        /// equals the fixed timestep only inside FixedUpdate.
        /// </summary>
        public const float deltaTime = 0.02f;
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum SystemLanguage
    {
        Belarusian,
        English,
        Russian,
        Ukrainian,
        Unknown
    }

    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        /// <summary>
        /// The platform the player runs on; the host runs as an Android device.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;

        /// <summary>
        /// The language of the machine's culture (LANG).
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                SystemLanguage language;
                return Enum.TryParse(AndroidJavaObject.Language(CultureInfo.CurrentUICulture).EnglishName, out language) ? language : SystemLanguage.Unknown;
            }
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            Player.PendingLevel = name;
        }
    }

    public static class Resources
    {
        /// <summary>
        /// A texture for each name.png in the Resources folder beside the build.
        /// </summary>
        public static Object Load(string path)
        {
            return File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture { name = path } : null;
        }

        /// <summary>
        /// An empty body: nothing is freed and no AsyncOperation is returned, unlike Unity.
        /// </summary>
        public static void UnloadUnusedAssets()
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    /// <summary>
    /// Stored preferences, kept in memory.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    /// <summary>
    /// Java objects on Android; only java/util/Locale is answered, from the machine's culture.
    /// Off Android no class is found, as in the engine.
    /// </summary>
    public class AndroidJavaObject
    {
        readonly CultureInfo culture;

        public AndroidJavaObject(CultureInfo culture)
        {
            this.culture = culture;
        }

        internal static CultureInfo Language(CultureInfo culture)
        {
            return culture.IsNeutralCulture ? culture : culture.Parent;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            if (methodName != "getDisplayLanguage")
            {
                throw new NotSupportedException(methodName);
            }
            CultureInfo language = Language(culture);
            bool english = Language(((AndroidJavaObject)args[0]).culture).Name == "en";
            return (T)(object)(english ? language.EnglishName : language.NativeName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(CultureInfo.InvariantCulture)
        {
            if (className != "java/util/Locale" || Application.platform != RuntimePlatform.Android)
            {
                throw new NotSupportedException(className);
            }
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (methodName != "getDefault")
            {
                throw new NotSupportedException(methodName);
            }
            return (T)(object)new AndroidJavaObject(CultureInfo.CurrentUICulture);
        }

        public T GetStatic<T>(string fieldName)
        {
            if (fieldName != "US")
            {
                throw new NotSupportedException(fieldName);
            }
            return (T)(object)new AndroidJavaObject(new CultureInfo("en-US"));
        }
    }
}
