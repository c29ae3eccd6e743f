// Stand-in for the Unity engine (namespace UnityEngine): Unity does not run here. It holds only the members
// that the game's scripts and its scene call, each doing its real work in a plain, single-threaded way;
// frames, time and input are driven by the host through Motor (Motor.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the UnityEngine types the game uses, with Motor's static lists as the shared scene
    /// state: each new GameObject joins Motor.objetos, and each MonoBehaviour added to one is
    /// registered with Motor, which awakes it once the scene is loaded and it is active. Destroy
    /// and Instantiate work on that same list and on the Transform hierarchy. Time, Input, Random
    /// and PlayerPrefs keep static state that Motor.Reiniciar resets.
    /// </summary>
    public class HideInInspector : Attribute { }
    public class SerializeField : Attribute { }
    public class Header : Attribute { public Header(string header) { } }

    public enum KeyCode { Escape }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
        Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
        Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
        Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown
    }

    public class Object
    {
        public virtual string name { get; set; }
        internal bool destruido;

        // As in Unity, a destroyed object compares equal to null.
        static bool Vivo(Object o) => !ReferenceEquals(o, null) && !o.destruido;
        public static bool operator ==(Object a, Object b) => Vivo(a) || Vivo(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(Object o)
        {
            // Takes effect at once: the object compares equal to null right after this call,
            // whereas Unity delays destruction until the end of the current frame's update.
            GameObject go = o as GameObject;
            if (go == null) { o.destruido = true; return; }
            go.transform.SetParent(null);
            Motor.Destruir(go);
        }

        /// <summary>A deep copy of a GameObject, its children and their components, placed at position.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here; any other Object throws on this cast, whereas
            // Unity also instantiates components.
            GameObject copia = Copiar((GameObject)original, null);
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            return copia;
        }

        static GameObject Copiar(GameObject go, Transform padre)
        {
            GameObject copia = new GameObject(padre == null ? go.name + "(Clone)" : go.name);
            copia.transform.SetParent(padre);
            copia.transform.localPosition = go.transform.localPosition;
            copia.transform.localScale = go.transform.localScale;
            copia.transform.rotation = go.transform.rotation;
            // Skip(1) leaves out the Transform, which the constructor already made. Each other
            // component is a shallow MemberwiseClone. Reference fields such as events, lists and
            // links to objects inside the copied hierarchy still point at the original's. The
            // awake and started flags come along too, so a clone of an already awake script gets
            // no Awake or Start. Unity instead copies serialized data, redirects inner references
            // to the copies and awakes every active clone.
            foreach (Component c in go.componentes.Skip(1)) copia.Anadir(c.Copiar());
            foreach (Transform hijo in go.transform.hijos) Copiar(hijo.gameObject, copia.transform);
            copia.SetActive(go.activeSelf);
            return copia;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        bool activo = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform();
            Anadir(transform);
            Motor.objetos.Add(this);
        }

        public bool activeSelf => activo;
        public bool activeInHierarchy => activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool valor)
        {
            activo = valor;
            if (valor) Motor.DespertarActivos();
        }

        public T AddComponent<T>() where T : Component, new() => (T)Anadir(new T());

        internal Component Anadir(Component c)
        {
            c.gameObject = this;
            componentes.Add(c);
            if (c is MonoBehaviour m) Motor.Registrar(m);
            return c;
        }

        public T GetComponent<T>() where T : Component => componentes.OfType<T>().FirstOrDefault();
        public T GetComponentInChildren<T>() where T : Component => transform.GetComponentInChildren<T>();

        /// <summary>The first active GameObject with this name, in creation order.</summary>
        public static GameObject Find(string nombre) => Motor.objetos.FirstOrDefault(o => o.name == nombre && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : Component => transform.GetComponentInChildren<T>();
        internal Component Copiar() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> hijos = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>World position: the parent's plus the local one.</summary>
        public Vector3 position
        {
            // Adds only the parents' positions: their rotation and scale do not move or stretch a
            // child here, as they do in Unity.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public int childCount => hijos.Count;
        public Transform GetChild(int indice) => hijos[indice];

        /// <summary>Keeps the world position, as Unity's SetParent does by default.</summary>
        public void SetParent(Transform nuevoPadre)
        {
            Vector3 mundo = position;
            parent?.hijos.Remove(this);
            parent = nuevoPadre;
            nuevoPadre?.hijos.Add(this);
            position = mundo;
        }

        /// <summary>
        /// Moves along world axes. Unity's Translate by default moves along the object's own
        /// rotated axes, which is the same only while the object is unrotated.
        /// </summary>
        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);

        public new T GetComponentInChildren<T>() where T : Component
        {
            // Looks at itself and at every child, active or not, whereas Unity's default skips
            // inactive GameObjects.
            T propio = gameObject.GetComponent<T>();
            if (propio != null) return propio;
            foreach (Transform hijo in hijos)
            {
                T encontrado = hijo.GetComponentInChildren<T>();
                if (encontrado != null) return encontrado;
            }
            return null;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 offsetMin;
        public Vector2 offsetMax;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>Awake, Start, Update and OnApplicationPause are found by name and called by Motor.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool despierto, iniciado;

        public void Invoke(string metodo, float tiempo) => Motor.invocaciones.Add(new Motor.Invocacion { mb = this, metodo = metodo, hora = Time.time + tiempo });
        public bool IsInvoking(string metodo) => Motor.invocaciones.Any(i => i.mb == this && i.metodo == metodo);
        public void CancelInvoke(string metodo) => Motor.invocaciones.RemoveAll(i => i.mb == this && i.metodo == metodo);

        public void StartCoroutine(System.Collections.IEnumerator rutina) => Motor.IniciarCorrutina(this, rutina, null);
        public void StartCoroutine(string metodo, object valor = null) => Motor.IniciarCorrutina(this, (System.Collections.IEnumerator)Motor.Llamar(this, metodo, valor), metodo);
        public void StopCoroutine(string metodo) => Motor.corrutinas.RemoveAll(c => c.mb == this && c.nombre == metodo);
    }

    public class WaitForSeconds
    {
        internal readonly float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    /// <summary>Set by the host through Motor for one frame.</summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> teclas = new HashSet<KeyCode>();
        internal static bool abajo, pulsado, arriba;
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKeyDown(KeyCode tecla) => teclas.Contains(tecla);
        public static bool GetMouseButtonDown(int boton) => boton == 0 && abajo;
        public static bool GetMouseButton(int boton) => boton == 0 && pulsado;
        public static bool GetMouseButtonUp(int boton) => boton == 0 && arriba;
    }

    /// <summary>A phone's portrait screen.</summary>
    public static class Screen
    {
        /// <summary>
        /// Fixed size and density, not read from a device as Unity does.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
        public static float dpi => 480f;
    }

    /// <summary>An orthographic camera: orthographicSize world units from the centre to the top of its viewport.</summary>
    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float orthographicSize = 50f;

        /// <summary>
        /// Takes the first active GameObject with a Camera, in creation order, even when that
        /// camera is disabled. Unity instead looks for an enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Motor.objetos.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        float Alto => orthographicSize * 2f;
        float Ancho => Alto * Screen.width * rect.width / (Screen.height * rect.height);

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float vx = (p.x / Screen.width - rect.x) / rect.width, vy = (p.y / Screen.height - rect.y) / rect.height;
            return transform.position + new Vector3((vx - 0.5f) * Ancho, (vy - 0.5f) * Alto, p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 d = p - transform.position;
            return new Vector3((d.x / Ancho + 0.5f) * rect.width * Screen.width + rect.x * Screen.width,
                (d.y / Alto + 0.5f) * rect.height * Screen.height + rect.y * Screen.height, d.z);
        }
    }

    public static class Debug
    {
        public static void Log(object mensaje) => Console.WriteLine(mensaje);
        public static void LogError(object mensaje) => Console.WriteLine("[error] " + mensaje);
    }

    /// <summary>Kept in a plain text file (the setting UNITY_PREFS, else PlayerPrefs.txt), one "type TAB key TAB value" a line, written on every Set.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> datos;
        static string Ruta => Environment.GetEnvironmentVariable("UNITY_PREFS") ?? "PlayerPrefs.txt";

        internal static void Olvidar() => datos = null;

        static Dictionary<string, object> Datos
        {
            get
            {
                if (datos != null) return datos;
                datos = new Dictionary<string, object>();
                if (File.Exists(Ruta))
                    foreach (string[] p in File.ReadAllLines(Ruta).Select(l => l.Split('\t', 3)).Where(p => p.Length == 3))
                        datos[p[1]] = p[0] == "i" ? int.Parse(p[2]) : p[2];
                return datos;
            }
        }

        static void Poner(string clave, object valor)
        {
            Datos[clave] = valor;
            File.WriteAllLines(Ruta, datos.Select(p => (p.Value is int ? "i" : "s") + "\t" + p.Key + "\t" + p.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) => Datos.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Datos.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => Poner(key, value);
        public static void SetString(string key, string value) => Poner(key, value);
        public static bool HasKey(string key) => Datos.ContainsKey(key);
    }

    public class Sprite : Object { }
    public class TextAsset : Object { public string text; }

    /// <summary>Reads Resources/ beside the program: image files give Sprites, .txt files TextAssets.</summary>
    public static class Resources
    {
        static string Raiz => Path.Combine(AppContext.BaseDirectory, "Resources");

        static Object Cargar(string archivo)
        {
            string nombre = Path.GetFileNameWithoutExtension(archivo);
            switch (Path.GetExtension(archivo).ToLowerInvariant())
            {
                case ".png": case ".jpg": return new Sprite { name = nombre };
                case ".txt": return new TextAsset { name = nombre, text = File.ReadAllText(archivo) };
                default: return null;
            }
        }

        /// <summary>Every asset under Resources/path, subfolders included, in ordinal path order.</summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance) =>
            Directory.GetFiles(Path.Combine(Raiz, path), "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal)
                .Select(Cargar).Where(systemTypeInstance.IsInstanceOfType).ToArray();

        public static T Load<T>(string path) where T : Object =>
            Directory.GetFiles(Path.Combine(Raiz, Path.GetDirectoryName(path)), Path.GetFileName(path) + ".*").Select(Cargar).OfType<T>().FirstOrDefault();
    }

    public static class Application
    {
        /// <summary>
        /// A fixed string, where Unity returns the version set for the project.
        /// </summary>
        public static string version => "1.0";

        /// <summary>The phone's browser, store and mail app are the host's: the address is printed.</summary>
        public static void OpenURL(string url) => Console.WriteLine("[OpenURL] " + url);

        /// <summary>From the locale (LC_ALL, else LANG): es_ES.UTF-8 gives Spanish.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string locale = Environment.GetEnvironmentVariable("LC_ALL");
                if (string.IsNullOrEmpty(locale)) locale = Environment.GetEnvironmentVariable("LANG") ?? "";
                string codigo = locale.Split('_', '.', '@')[0];
                if (codigo.Length < 2 || codigo.Length > 3) return SystemLanguage.Unknown;
                try
                {
                    string ingles = CultureInfo.GetCultureInfo(codigo).EnglishName.Split(' ')[0];
                    return Enum.TryParse(ingles, out SystemLanguage idioma) ? idioma : SystemLanguage.Unknown;
                }
                catch (CultureNotFoundException) { return SystemLanguage.Unknown; }
            }
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
    }

    /// <summary>
    /// A real HTTP GET on a background task. The setting UNITY_WWW_BASE (e.g. http://127.0.0.1:8765) replaces
    /// the scheme and host of every address, so the game's servers are reached on this machine.
    /// </summary>
    public class WWW
    {
        static readonly HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task tarea;
        public string text { get; private set; } = "";
        public string error { get; private set; }
        public bool isDone => tarea.IsCompleted;

        public WWW(string url) { tarea = Task.Run(() => Descargar(Redirigir(url))); }

        static string Redirigir(string url)
        {
            string baseLocal = Environment.GetEnvironmentVariable("UNITY_WWW_BASE");
            return string.IsNullOrEmpty(baseLocal) ? url : baseLocal.TrimEnd('/') + new Uri(url).PathAndQuery;
        }

        async Task Descargar(string url)
        {
            try
            {
                HttpResponseMessage respuesta = await cliente.GetAsync(url);
                string cuerpo = await respuesta.Content.ReadAsStringAsync();
                if (respuesta.IsSuccessStatusCode) text = cuerpo;
                else error = (int)respuesta.StatusCode + " " + respuesta.ReasonPhrase;
            }
            catch (Exception e) { error = e.Message; }
        }

        internal void Esperar() => tarea.Wait();

        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }

    /// <summary>No sound device here: a source only keeps its settings.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public float pitch = 1f;
        public void Play() { }
    }

    /// <summary>Keeps its parameters and the last state played; nothing is drawn here.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> booleanos = new Dictionary<string, bool>();
        public string estado;
        public void SetBool(string name, bool value) => booleanos[name] = value;
        public void Play(string stateName) => estado = stateName;
    }

    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    /// <summary>Linear between its keys, held flat outside them.</summary>
    public class AnimationCurve
    {
        readonly Keyframe[] claves;
        public AnimationCurve(params Keyframe[] keys) { claves = keys; }

        public float Evaluate(float t)
        {
            if (t <= claves[0].time) return claves[0].value;
            for (int i = 1; i < claves.Length; i++)
                if (t <= claves[i].time)
                    return claves[i - 1].value + (claves[i].value - claves[i - 1].value) * (t - claves[i - 1].time) / (claves[i].time - claves[i - 1].time);
            return claves[claves.Length - 1].value;
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0);
        public static Color white => new Color(1, 1, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static float Distance(Vector2 a, Vector2 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 back => new Vector3(0, 0, -1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }

    /// <summary>Keeps its Euler angles; nothing here turns by it.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => new Quaternion();
        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static float Repeat(float t, float length) => t - (float)Math.Floor(t / length) * length;
        public static float PingPong(float t, float length) => length - Math.Abs(Repeat(t, length * 2f) - length);
        public static int Clamp(int valor, int min, int max) => Math.Min(Math.Max(valor, min), max);
        public static float Clamp01(float valor) => Math.Min(Math.Max(valor, 0f), 1f);
    }

    /// <summary>Seeded afresh by Motor.Reiniciar, so a run is repeatable.</summary>
    public static class Random
    {
        /// <summary>
        /// Seed 0 on every start, whereas Unity's generator starts from a different seed each run.
        /// </summary>
        internal static System.Random generador = new System.Random(0);
        public static int Range(int min, int max) => generador.Next(min, max);
        /// <summary>
        /// Never returns max, since NextDouble stays below 1; Unity's float Range can return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)generador.NextDouble() * (max - min);
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> oyentes = new List<UnityAction>();
        public void AddListener(UnityAction call) => oyentes.Add(call);
        public void Invoke() { foreach (UnityAction a in oyentes.ToArray()) a(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> oyentes = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => oyentes.Add(call);
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in oyentes.ToArray()) a(arg0); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour { public Color color = Color.white; }
    public class Text : Graphic { public string text = ""; public int fontSize = 70; }
    public class Image : Graphic { public Sprite sprite; public float fillAmount = 1f; }
    public class Selectable : Behaviour { public bool interactable = true; }

    /// <summary>Motor.Pulsar taps it: nothing happens while it is inactive or not interactable.</summary>
    public class Button : Selectable { public UnityEvent onClick = new UnityEvent(); }

    public class ScrollRect : Behaviour { public float verticalNormalizedPosition = 1f; }

    public class InputField : Selectable
    {
        string valor = "";
        public Text textComponent;
        public Graphic placeholder;
        public int characterLimit;
        public UnityEvent<string> onValueChanged = new UnityEvent<string>();

        /// <summary>Cut to characterLimit, shown in textComponent, the placeholder only while empty.</summary>
        public string text
        {
            get => valor;
            set
            {
                valor = characterLimit > 0 && value.Length > characterLimit ? value.Substring(0, characterLimit) : value;
                if (textComponent != null) textComponent.text = valor;
                if (placeholder != null) placeholder.enabled = valor.Length == 0;
                onValueChanged.Invoke(valor);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();
        public GameObject currentSelectedGameObject;
    }
}

namespace UnityEngine.SceneManagement
{
    // Juego imports this namespace but calls nothing in it.
    internal static class SceneManager { }
}

namespace UnityEngine.Analytics
{
    /// <summary>The analytics service is the host's: each event is printed.</summary>
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) =>
            Console.WriteLine("[Analytics] " + customEventName + " " + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)));
    }
}
