using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test: empty PlayerPrefs in its own file, its own local server stand-in on a free loopback port, the
/// printed output captured, and the game launched from its start (Escena) as the example host launches it.
/// </summary>
public abstract class Partida : IDisposable
{
    protected readonly string prefs = Path.GetTempFileName();
    protected readonly StringWriter salida = new StringWriter();
    readonly TextWriter consola = Console.Out;
    readonly HttpListener servidor;

    protected Partida()
    {
        Motor.Errores.Clear();
        File.Delete(prefs);
        Environment.SetEnvironmentVariable("UNITY_PREFS", prefs);
        TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
        libre.Start();
        int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
        libre.Stop();
        servidor = Servidor.Iniciar(puerto);
        Environment.SetEnvironmentVariable("UNITY_WWW_BASE", "http://127.0.0.1:" + puerto);
        Console.SetOut(salida);
    }

    /// <summary>A launch (or a relaunch, with the saves kept) in a system language.</summary>
    protected void Arrancar(string locale = "en_US.UTF-8")
    {
        Environment.SetEnvironmentVariable("LC_ALL", null);
        Environment.SetEnvironmentVariable("LANG", locale);
        Motor.Reiniciar();
        Escena.Construir();
        Motor.Cargar();
        Motor.Fotograma();
    }

    /// <summary>A save written before the launch, as an earlier session or version left it.</summary>
    protected void Guardar(string clave, int valor)
    {
        Motor.Reiniciar();
        PlayerPrefs.SetInt(clave, valor);
    }

    /// <summary>Every image's name, pack by pack, as the files lie in Resources/AllPacks.</summary>
    protected static readonly string[] Imagenes = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", "AllPacks"), "*", SearchOption.AllDirectories)
        .OrderBy(f => f, StringComparer.Ordinal).Select(Path.GetFileNameWithoutExtension).ToArray();

    protected static Juego J => Go("GameController").GetComponent<Juego>();
    protected static GameData D => Go("GameController").GetComponent<GameData>();
    protected static GameObject Go(string nombre) => GameObject.Find(nombre);
    protected static bool Visible(string nombre) => Go(nombre) != null;
    protected static string Texto(string nombre) => Go(nombre).GetComponent<Text>().text;
    protected static void Tap(string nombre) => Assert.True(Motor.Pulsar(Go(nombre)), "cannot tap " + nombre);
    protected static void Esperar(float segundos) => Motor.Esperar(segundos);
    protected static void Escape() => Motor.Tecla(KeyCode.Escape);
    protected static int Pistas => int.Parse(J.textoPistasRestantes.text);

    /// <summary>From the title to level i of pack p.</summary>
    protected static void AbrirNivel(int pack, int nivel)
    {
        Tap("botonStart");
        Tap("pack" + pack);
        Tap("nivel" + nivel);
    }

    /// <summary>From the title, through the options, types a secret code and verifies it.</summary>
    protected static void Canjear(string codigo)
    {
        if (!Visible("panelCodigo"))
        {
            Tap("botonOpciones");
            Tap("botonCodigo");
        }
        Go("inputCodigo").GetComponent<InputField>().text = codigo;
        Tap("botonVerificarCodigo");
    }

    /// <summary>The grid position of an image in the open pack.</summary>
    protected static int Posicion(string imagen) => Enumerable.Range(0, 30).First(i => J.botonesNiveles[i].sprite.name == imagen);

    protected static string Imagen => Go("imagenGrandeParaJugar").GetComponent<Image>().sprite.name;

    /// <summary>The title the player must spell for the open level, in the current language.</summary>
    protected static string Titulo => Go("GameController").GetComponent<GameContainer>().gameList[Imagen.Substring(Imagen.IndexOf('_') + 1)].GetTitle();

    protected static string Respuesta => new string(Titulo.Where(c => c != ' ' && c != '/' && c != '-').ToArray());

    /// <summary>Taps, for each letter, a letter button that shows it.</summary>
    protected static void Escribir(string letras)
    {
        foreach (char letra in letras)
            Tap(Enumerable.Range(0, 21).Select(i => "letra" + i).First(b => Visible(b) && Texto("letrasElegibles" + b.Substring(5)) == letra.ToString()));
    }

    protected static string Slots => string.Concat(Enumerable.Range(0, 27).Select(i => !Visible("hueco" + i) ? "." : Go("huecoLetra" + i).GetComponent<Text>().enabled ? Texto("huecoLetra" + i) : "_"));

    public void Dispose()
    {
        Console.SetOut(consola);
        servidor.Stop();
        File.Delete(prefs);
        Assert.Empty(Motor.Errores);
    }
}
