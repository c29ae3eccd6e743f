public partial class GameContainer : UnityEngine.MonoBehaviour {
    private GameData gameData;

    /// <summary>
    /// Unity does not serialize dictionaries, so this starts empty and stays out of the Inspector.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, GameInfo> gameList = new System.Collections.Generic.Dictionary<string, GameInfo>();
}
