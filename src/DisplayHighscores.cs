using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Escribe la lista del hall de la fama, puesto a puesto, en el mismo texto que GameData.tryingToConnect.
/// </summary>
public class DisplayHighscores : MonoBehaviour
{
    public Text textoPuntuaciones;
    private HighScores highScores;

    void Awake()
    {
        highScores = GetComponent<HighScores>();
    }

    public void ActivamosPuntuacionesPorBoton()
    {
        highScores.DescargarPuntuaciones();
    }

    public void MostrarPuntuaciones(List<KeyValuePair<string, int>> lista)
    {
        // Sin puestos se deja el "Intentando conectarse..." del idioma actual.
        if (lista.Count == 0)
        {
            return;
        }

        string texto = string.Empty;
        for (int i = 0; i < lista.Count; i++)
        {
            // La puntuación es 100000 menos el tiempo, que se muestra como lo muestra Juego.
            int tiempo = 100000 - lista[i].Value;
            string tiempoTexto = tiempo < 60 ? tiempo + " m" : (tiempo / 60) + ":" + (tiempo % 60).ToString("D2") + "h";
            texto += (i + 1) + ". " + lista[i].Key + " - " + tiempoTexto + "\n";
        }
        textoPuntuaciones.text = texto.TrimEnd('\n');
    }
}
