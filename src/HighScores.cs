using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Habla con el servidor de puntuaciones: sube la puntuación del jugador y descarga la lista, de mejor a peor,
/// para DisplayHighscores.
/// </summary>
public class HighScores : MonoBehaviour
{
    private string link = "https://scores.example/scores/";
    private static HighScores instance;
    private DisplayHighscores highscoresDisplay;

    void Awake()
    {
        instance = this;
        highscoresDisplay = GetComponent<DisplayHighscores>();
    }

    public static void AddNewHighscore(string nick, int score)
    {
        instance.StartCoroutine(instance.SubirPuntuacion(nick, score));
    }

    IEnumerator SubirPuntuacion(string nick, int score)
    {
        WWW www = new WWW(link + "add?nick=" + WWW.EscapeURL(nick) + "&score=" + score);
        yield return www;
        // Solo se marca como publicada cuando el servidor la ha recibido; si falla, se intenta la próxima vez.
        if (string.IsNullOrEmpty(www.error))
        {
            PlayerPrefs.SetInt("HighscorePublicada", 1);
            DescargarPuntuaciones();
        }
        else
        {
            Debug.Log("Error al subir la puntuación: " + www.error);
        }
    }

    public void DescargarPuntuaciones()
    {
        StartCoroutine(BajarPuntuaciones());
    }

    IEnumerator BajarPuntuaciones()
    {
        WWW www = new WWW(link + "list");
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("Error al descargar las puntuaciones: " + www.error);
            yield break;
        }

        // Cada línea es "puntos|nick", ya ordenadas de mejor a peor.
        List<KeyValuePair<string, int>> lista = new List<KeyValuePair<string, int>>();
        foreach (string linea in www.text.Split('\n'))
        {
            string[] partes = linea.Split(new[] { '|' }, 2);
            int puntos;
            if (partes.Length == 2 && int.TryParse(partes[0], out puntos))
            {
                lista.Add(new KeyValuePair<string, int>(partes[1], puntos));
            }
        }
        highscoresDisplay.MostrarPuntuaciones(lista);
    }
}
