// El anfitrión de ejemplo: hace la parte de Unity y del jugador. Construye la escena con Escena (src/), corre
// los fotogramas del motor sustituto y convierte cada orden escrita (una por línea) en toques, teclas, texto,
// arrastres y esperas. Órdenes: tap NAME | key escape | type NAME TEXT | drag X1 Y1 X2 Y2 | click X Y |
// wait SECONDS | pause | resume | screen | quit
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Anfitrion
{
    public static void Main()
    {
        // The scene is built before Motor.Cargar and the first Motor.Fotograma run, and every
        // command below looks objects up by name with GameObject.Find, so they rely on the names
        // Escena.Construir gave them.
        Escena.Construir();
        Motor.Cargar();
        Motor.Fotograma();
        Console.WriteLine("Ready. Type 'screen' to see the game, 'quit' to leave.");

        string linea;
        while ((linea = Console.ReadLine()) != null)
        {
            // The limit of 3 keeps the rest of the line in p[2], so "type inputNick Hello world"
            // gives p[2] = "Hello world" with its inner space intact.
            string[] p = linea.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            // Blank lines are skipped without being echoed.
            if (p.Length == 0) continue;
            Console.WriteLine("> " + linea.Trim());
            switch (p[0])
            {
                case "tap":
                    // The message is printed when the name is missing or when Motor.Pulsar returns
                    // false.
                    if (p.Length < 2 || !Motor.Pulsar(GameObject.Find(p[1]))) Console.WriteLine("Nothing to tap called " + (p.Length < 2 ? "" : p[1]));
                    break;
                case "key":
                    // Any argument is ignored; "key" always sends Escape.
                    Motor.Tecla(KeyCode.Escape);
                    break;
                case "type":
                    // The lookup yields null when no object has that name or the object has no
                    // InputField, and both cases print the same message.
                    InputField campo = p.Length < 2 ? null : GameObject.Find(p[1])?.GetComponent<InputField>();
                    if (campo == null) Console.WriteLine("No text field called " + (p.Length < 2 ? "" : p[1]));
                    else { campo.text = p.Length > 2 ? p[2] : ""; Motor.Fotograma(); }
                    break;
                case "drag":
                    // The line is split again because p holds at most three parts, which is too
                    // few for four numbers.
                    float[] n = Numeros(linea, 4);
                    if (n == null) break;
                    Motor.RatonAbajo(n[0], n[1]);
                    // The pointer goes down at the start and then makes ten evenly spaced moves,
                    // the last one landing exactly on the target; "drag 0 0 100 50" moves to (10,
                    // 5), then (20, 10), and so on up to (100, 50).
                    for (int i = 1; i <= 10; i++) Motor.RatonMover(n[0] + (n[2] - n[0]) * i / 10f, n[1] + (n[3] - n[1]) * i / 10f);
                    Motor.RatonArriba();
                    break;
                case "click":
                    float[] c = Numeros(linea, 2);
                    if (c == null) break;
                    // A click is a press and a release at the same point, with no move between
                    // them.
                    Motor.RatonAbajo(c[0], c[1]);
                    Motor.RatonArriba();
                    break;
                case "wait":
                    // The invariant culture makes "0.5" parse the same on any locale, and a
                    // missing or malformed number is silently ignored.
                    if (p.Length > 1 && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float segundos)) Motor.Esperar(segundos);
                    break;
                case "pause":
                case "resume":
                    Motor.Pausa(p[0] == "pause");
                    break;
                case "screen":
                    Console.Write(Pantalla());
                    break;
                case "quit":
                    // Returning from Main ends the program; nothing runs after the loop.
                    return;
                default:
                    Console.WriteLine("Unknown command: " + p[0]);
                    break;
            }
        }
    }

    /// <summary>
    /// p[0] is the command word, so the i-th number is p[i + 1]. The first missing or unparsable
    /// value prints "Needs N numbers" and returns null, and extra values are ignored; "click 10"
    /// fails at i = 1 because p.Length is 2.
    /// </summary>
    static float[] Numeros(string linea, int cuantos)
    {
        string[] p = linea.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float[] n = new float[cuantos];
        for (int i = 0; i < cuantos; i++)
            if (p.Length <= i + 1 || !float.TryParse(p[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i])) { Console.WriteLine("Needs " + cuantos + " numbers"); return null; }
        return n;
    }

    /// <summary>The visible texts, images and tappable buttons of what is open, panel by panel.</summary>
    public static string Pantalla()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // The Canvas tree is walked first, and the title minigame is appended after it.
        Recorrer(GameObject.Find("Canvas").transform, sb);
        // Recorrer skips this object, so its letter pieces and its two buttons are listed here
        // with screen positions usable by drag and click. If the lookup finds nothing, this
        // section is left out.
        SubTitleMinigame minijuego = GameObject.Find("SubTitleMinigame")?.GetComponent<SubTitleMinigame>();
        if (minijuego != null)
        {
            foreach (RectTransform pieza in minijuego.listaLetras) sb.AppendLine("  letter piece " + pieza.GetComponentInChildren<Text>().text + " at " + EnPantalla(pieza.position));
            foreach (GameObject go in new[] { minijuego.botonOpciones, minijuego.botonBasura.gameObject })
                if (go.activeInHierarchy) sb.AppendLine("  " + go.name + " at " + EnPantalla(go.transform.position));
        }
        return sb.ToString();
    }

    static string EnPantalla(Vector3 mundo)
    {
        // The world position is converted with the main camera and truncated to whole pixels, so
        // (123.7, 45.2) prints as "123 45".
        Vector3 s = Camera.main.WorldToScreenPoint(mundo);
        return ((int)s.x).ToString(CultureInfo.InvariantCulture) + " " + ((int)s.y).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// This is a depth-first walk. Once a tappable button is reached, its texts are printed on the
    /// button's own line by Textos, so the flag suppresses them as separate lines for the whole
    /// subtree.
    /// </summary>
    static void Recorrer(Transform t, System.Text.StringBuilder sb, bool dentroDeBoton = false)
    {
        GameObject go = t.gameObject;
        string nombre = go.name;
        // The title's letter pieces are listed apart, with where they are.
        if (!go.activeInHierarchy || nombre == "SubTitleMinigame") return;
        // Names starting with panel, pantalla or conclusion get a header, which also covers
        // children such as pantallaScores and conclusionVerified.
        if (nombre.StartsWith("panel") || nombre.StartsWith("pantalla") || nombre.StartsWith("conclusion")) sb.AppendLine("== " + nombre + " ==");
        Button boton = go.GetComponent<Button>();
        // A button that is not interactable gets no bracketed line, and its child texts are
        // printed as plain lines instead.
        bool tocable = boton != null && boton.interactable;
        if (tocable) sb.AppendLine("  [" + nombre + "]" + Textos(t));
        Text texto = go.GetComponent<Text>();
        if (!dentroDeBoton && Visible(texto)) sb.AppendLine("  " + nombre + ": " + texto.text.Replace("\n", " / "));
        Image imagen = go.GetComponent<Image>();
        if (imagen != null && imagen.enabled && imagen.sprite != null) sb.AppendLine("  (image " + nombre + ": " + imagen.sprite.name + ")");
        InputField campo = go.GetComponent<InputField>();
        // An input field is listed even when its text is empty, as "<name: >".
        if (campo != null) sb.AppendLine("  <" + nombre + ": " + campo.text + ">");
        for (int i = 0; i < t.childCount; i++) Recorrer(t.GetChild(i), sb, dentroDeBoton || tocable);
    }

    /// <summary>
    /// A text counts only if it exists, is enabled, is non-empty and is active in the hierarchy.
    /// </summary>
    static bool Visible(Text texto) => texto != null && texto.enabled && texto.text.Length > 0 && texto.gameObject.activeInHierarchy;

    /// <summary>The texts a button shows, each with its name, e.g. " letraPista3=C huecoLetra3=C".</summary>
    static string Textos(Transform t)
    {
        string textos = "";
        for (int i = 0; i < t.childCount; i++)
        {
            Text texto = t.GetChild(i).GetComponent<Text>();
            if (Visible(texto)) textos += " " + texto.name + "=" + texto.text.Replace("\n", " / ");
            // The search stops at nested buttons, because Recorrer lists those on their own lines.
            if (t.GetChild(i).GetComponent<Button>() == null) textos += Textos(t.GetChild(i));
        }
        return textos;
    }
}
