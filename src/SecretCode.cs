/*
 * Downloads a list of secret codes with their hint rewards when the component starts, checks the
 * code the player types against that list, and hands the hints to Juego once the result is
 * dismissed. Start fills two parallel lists, VerificarCodigo looks up the uppercased input and
 * records the redemption in PlayerPrefs, and CerrarVerificacion pays out whatever is pending. Both
 * closing buttons route through CerrarVerificacion while a result is showing, so a verified reward
 * is still delivered.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class SecretCode : MonoBehaviour {

	/// <summary>
	/// Filled from the same GameObject in Start, so VerificarCodigo and CerrarVerificacion need
	/// Start to have run first.
	/// </summary>
	private Juego juego;
    private GameData gameData;
    private Analiticas analiticas;

	private string link = "https://files.example/rewards/Premios";
	private WWW wwwTexto;
	public InputField inputText;
	private string codigoSecreto = string.Empty;
	/// <summary>
	/// Set by a successful verification; zero means no reward is pending.
	/// </summary>
	private int pistasARegalar;

	/// <summary>
	/// Parallel lists: index i of each comes from the same downloaded line.
	/// </summary>
	public List<int> listaRewards = new List<int>();
	public List<string> listaTextos = new List<string>();

	public GameObject panelCodigo;
    public GameObject conclusion;
    public GameObject conclusionVerified;
    public GameObject conclusionDenied;
    public GameObject conclusionRedeemed;
    public Text conclusionVerifiedTexto;
    public Text conclusionRedeemedTexto;

    public AudioSource sfxClick;
    public AudioSource sfxClock;
    public AudioSource sfxCorrect;
    public AudioSource sfxWrong;

	// Use this for initialization
	System.Collections.IEnumerator Start () {
        juego = GetComponent<Juego>();
        gameData = GetComponent<GameData>();
        analiticas = GetComponent<Analiticas>();

		// The query changes with the clock, e.g. second 7, minute 42, day 150 gives "742150"; the
		// digits are joined with no separator.
		wwwTexto = new WWW(link + "?time=" + System.DateTime.Now.Second.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.DayOfYear.ToString());

        yield return wwwTexto;
        if (wwwTexto.isDone && wwwTexto.text != string.Empty) {
            string[] lines = wwwTexto.text.Split('\n');
            for (int i = 0; i < lines.Length; i++) {
                // Skips "//" lines and blank lines. The rest split on '_': for "3_abcdeFoo" the
                // reward is 3 and the code is "FOO", since the first five characters after the
                // underscore are dropped.
                if (!lines[i].StartsWith("//") && lines[i].Trim().Length > 0) {
                    string[] linea = lines[i].Split('_');
                    listaRewards.Add(int.Parse(linea[0].Trim()));
                    listaTextos.Add(linea[1].Substring(5).Trim().ToUpper());
                }
            }
        }
	}

    private void Update() {
        if (Input.GetKeyDown(KeyCode.Escape) && panelCodigo.activeSelf) {
            CerrarPanelCodigo();
        }
    }

    public void VerificarCodigo() {
        conclusion.SetActive(true);
        // The uppercased code is the PlayerPrefs key; a stored 1 means it was already redeemed on
        // this device, checked before the list lookup.
        if (PlayerPrefs.GetInt(inputText.text.ToUpper(), 0) == 1) {
            sfxWrong.Play();
            conclusionRedeemed.SetActive(true);
            conclusionVerified.SetActive(false);
            conclusionDenied.SetActive(false);

            conclusionRedeemedTexto.text = gameData.pistasYaCanjeadasPorCodigo;


        } else {
            conclusionVerified.SetActive(listaTextos.Contains(inputText.text.ToUpper()));
            conclusionDenied.SetActive(!listaTextos.Contains(inputText.text.ToUpper()));
            conclusionRedeemed.SetActive(false);

            if (conclusionVerified.activeSelf) {
                sfxCorrect.Play();
                // The code is marked redeemed now, although the hints are only given later in
                // CerrarVerificacion.
                PlayerPrefs.SetInt(inputText.text.ToUpper(), 1);
                int indiceCodigo = listaTextos.IndexOf(inputText.text.ToUpper());
                conclusionVerifiedTexto.text = gameData.pistasRecibidasPorCodigo.Replace("*1", listaRewards[indiceCodigo].ToString());
                pistasARegalar = listaRewards[indiceCodigo];

                GetComponent<Analiticas>().RedeemedCode(listaTextos[indiceCodigo]);
            } else {
                sfxWrong.Play();
            }
        }
    }

    public void CerrarVerificacion() {
        sfxClick.Play();
        conclusion.SetActive(false);
        // Resetting to zero afterwards keeps a second close from giving the hints again.
        if (pistasARegalar > 0) {
            panelCodigo.gameObject.SetActive(false);
            juego.RegalarPistas(pistasARegalar);
            pistasARegalar = 0;
        }
    }

    public void BotonCerrarPanel() {
        sfxClock.Play();
        panelCodigo.gameObject.SetActive(false);
        if (conclusion.activeSelf) { CerrarVerificacion(); } //como CerrarPanelCodigo: los regalos del código no se pierden
        conclusion.SetActive(false);
    }

    public void AbrirPanelCodigo() {
        sfxClick.Play();
        conclusion.SetActive(false);
        panelCodigo.SetActive(true);
    }

    public void CerrarPanelCodigo() {

        panelCodigo.SetActive(false);


        if (conclusion.activeSelf) { //si tengo conclusion abierta, cerrarla también y compensar
            CerrarVerificacion();
            conclusion.SetActive(false);
        } else {
            sfxClick.Play();
        }
    }


}
