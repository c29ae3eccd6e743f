using UnityEngine;

public partial class GameContainer
{
    /// <summary>
    /// Llena gameList desde Resources/Juegos.txt: bloques separados por una línea en blanco; la primera línea de
    /// cada bloque es la clave (el texto tras el primer '_' del nombre de la imagen) y las demás son las líneas
    /// con etiqueta que lee GameInfo.
    /// </summary>
    public void CreateGameList()
    {
        gameData = GetComponent<GameData>();
        string texto = Resources.Load<TextAsset>("Juegos").text.Replace("\r", string.Empty);

        foreach (string bloque in texto.Split(new[] { "\n\n" }, System.StringSplitOptions.RemoveEmptyEntries))
        {
            string[] lineas = bloque.Trim('\n').Split('\n');
            gameList[lineas[0].Trim()] = new GameInfo(lineas[1..], gameData);
        }
    }
}
