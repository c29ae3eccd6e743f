// Stand-in for the Unity engine's player loop. Motor is a host-only entry, not Unity API: the host
// (example/ and tests/) loads the scene, steps frames, presses keys, taps, moves the mouse and pauses through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Motor
    {
        /// <summary>Game time of one frame.</summary>
        public const float Paso = 1f / 30f;

        internal class Invocacion { public MonoBehaviour mb; public string metodo; public float hora; }
        internal class Corrutina { public MonoBehaviour mb; public string nombre; public IEnumerator rutina; public object espera; public float hasta; public int marco; }

        internal static readonly List<GameObject> objetos = new List<GameObject>();
        internal static readonly List<MonoBehaviour> comportamientos = new List<MonoBehaviour>();
        internal static readonly List<Invocacion> invocaciones = new List<Invocacion>();
        internal static readonly List<Corrutina> corrutinas = new List<Corrutina>();
        static bool cargado;
        static int marco;

        /// <summary>Exceptions thrown by scripts; each is printed too, and the frame goes on, as in Unity.</summary>
        public static readonly List<Exception> Errores = new List<Exception>();

        /// <summary>Empties the scene, time, input and cached PlayerPrefs (read again from UNITY_PREFS); Errores is kept.</summary>
        public static void Reiniciar()
        {
            foreach (GameObject go in objetos) go.destruido = true;
            foreach (MonoBehaviour m in comportamientos) m.destruido = true;
            objetos.Clear(); comportamientos.Clear(); invocaciones.Clear(); corrutinas.Clear();
            cargado = false; marco = 0;
            Time.time = 0; Time.deltaTime = 0;
            Input.teclas.Clear(); Input.abajo = Input.pulsado = Input.arriba = false;
            EventSystem.current.currentSelectedGameObject = null;
            Random.generador = new System.Random(0);
            PlayerPrefs.Olvidar();
        }

        /// <summary>The scene is built: Awake every active script, in the order they were added.</summary>
        public static void Cargar()
        {
            cargado = true;
            DespertarActivos();
        }

        internal static void Registrar(MonoBehaviour m)
        {
            comportamientos.Add(m);
            DespertarActivos();
        }

        internal static void DespertarActivos()
        {
            if (!cargado) return;
            foreach (MonoBehaviour m in comportamientos.ToArray())
                if (!m.despierto && !m.destruido && m.gameObject.activeInHierarchy)
                {
                    m.despierto = true;
                    Llamar(m, "Awake");
                }
        }

        internal static void Destruir(GameObject go)
        {
            go.destruido = true;
            foreach (Component c in go.componentes) c.destruido = true;
            foreach (Transform hijo in go.transform.hijos.ToArray()) Destruir(hijo.gameObject);
            objetos.Remove(go);
            comportamientos.RemoveAll(m => m.gameObject == go);
        }

        static bool Vive(MonoBehaviour m) => !m.destruido && m.despierto && m.enabled && m.gameObject.activeInHierarchy;

        /// <summary>Calls a script's method by name (private ones too); null when it has none.</summary>
        internal static object Llamar(MonoBehaviour m, string metodo, object valor = null)
        {
            MethodInfo mi = m.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (mi == null) return null;
            try { return mi.Invoke(m, mi.GetParameters().Length == 0 ? null : new[] { valor }); }
            catch (TargetInvocationException e) { Fallo(e.InnerException); return null; }
        }

        static void Fallo(Exception e)
        {
            Errores.Add(e);
            Console.WriteLine("[exception] " + e);
        }

        internal static void IniciarCorrutina(MonoBehaviour m, IEnumerator rutina, string nombre)
        {
            if (rutina == null) return;
            Corrutina c = new Corrutina { mb = m, nombre = nombre, rutina = rutina };
            corrutinas.Add(c);
            Avanzar(c);
        }

        static void Avanzar(Corrutina c)
        {
            bool sigue;
            try { sigue = c.rutina.MoveNext(); }
            catch (Exception e) { Fallo(e); sigue = false; }
            if (!sigue) { corrutinas.Remove(c); return; }
            c.espera = c.rutina.Current;
            c.marco = marco;
            if (c.espera is WaitForSeconds w) c.hasta = Time.time + w.segundos;
        }

        /// <summary>One frame: Start where due, every Update, due Invokes, then the coroutines whose wait is over.</summary>
        public static void Fotograma()
        {
            marco++;
            Time.deltaTime = Paso;
            Time.time += Paso;
            foreach (MonoBehaviour m in comportamientos.ToArray())
                if (Vive(m) && !m.iniciado)
                {
                    m.iniciado = true;
                    if (Llamar(m, "Start") is IEnumerator rutina) IniciarCorrutina(m, rutina, "Start");
                }
            foreach (MonoBehaviour m in comportamientos.ToArray())
                if (Vive(m) && m.iniciado) Llamar(m, "Update");
            foreach (Invocacion i in invocaciones.Where(i => i.hora <= Time.time).ToArray())
                if (invocaciones.Remove(i)) Llamar(i.mb, i.metodo);
            foreach (Corrutina c in corrutinas.ToArray())
            {
                if (!corrutinas.Contains(c)) continue;
                // As in Unity, a coroutine ends with its object.
                if (c.mb.destruido || !c.mb.gameObject.activeInHierarchy) { corrutinas.Remove(c); continue; }
                bool lista;
                if (c.espera is WaitForSeconds) lista = Time.time >= c.hasta - 1e-4f;
                // The frame waits for the download, so a run does not depend on the network's speed.
                else if (c.espera is WWW www) { www.Esperar(); lista = true; }
                else lista = c.marco < marco;
                if (lista) Avanzar(c);
            }
            Input.teclas.Clear();
            Input.abajo = Input.arriba = false;
        }

        /// <summary>Runs frames for this much game time.</summary>
        public static void Esperar(float segundos)
        {
            float fin = Time.time + segundos;
            while (Time.time < fin - 1e-4f) Fotograma();
        }

        public static void Tecla(KeyCode tecla)
        {
            Input.teclas.Add(tecla);
            Fotograma();
        }

        /// <summary>
        /// A finger on a button (the GameObject or the nearest parent with a Button), at its point on the screen:
        /// down for one frame, then up, when the button, selected in the EventSystem, runs its onClick.
        /// False when it cannot be tapped.
        /// </summary>
        public static bool Pulsar(GameObject go)
        {
            Transform t = go == null ? null : go.transform;
            while (t != null && t.GetComponent<Button>() == null) t = t.parent;
            Button boton = t?.GetComponent<Button>();
            if (boton == null || !boton.gameObject.activeInHierarchy || !boton.interactable) return false;
            if (Camera.main != null) Input.mousePosition = Camera.main.WorldToScreenPoint(boton.transform.position);
            Input.abajo = Input.pulsado = true;
            Fotograma();
            Input.pulsado = false;
            Input.arriba = true;
            EventSystem.current.currentSelectedGameObject = boton.gameObject;
            try { boton.onClick.Invoke(); }
            catch (Exception e) { Fallo(e); }
            Fotograma();
            return true;
        }

        public static void RatonAbajo(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); Input.abajo = Input.pulsado = true; Fotograma(); }
        public static void RatonMover(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); Fotograma(); }
        public static void RatonArriba() { Input.pulsado = false; Input.arriba = true; Fotograma(); }

        /// <summary>The app goes to the background (true) or comes back (false).</summary>
        public static void Pausa(bool pausado)
        {
            foreach (MonoBehaviour m in comportamientos.ToArray())
                if (Vive(m)) Llamar(m, "OnApplicationPause", pausado);
        }
    }
}
