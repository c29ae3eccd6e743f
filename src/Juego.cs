using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DemiumGames.AdMobManager;
using GoogleMobileAds;
using GoogleMobileAds.Api;



public class Juego : MonoBehaviour
{
    // DATOS EN OTROS SCRIPTS
    private GameData gameData;
    /// <summary>
    /// Lookup of answer entries keyed by the uppercase text after the underscore in each sprite
    /// name; CargarNuevoNivel, ZoomInImage and MostrarDescripcion read titles and descriptions from
    /// its gameList.
    /// </summary>
    private GameContainer gameContainer;
    private DisplayHighscores highscoresDisplay;
    private Analiticas analiticas;

    [Header("Variables dependientes del juego")]
    public int cantidadDePacks = 16;
    /// <summary>
    /// Set in Start to packs times level buttons, for example 16 × 30 = 480; reaching it ends the
    /// game and stops the play-time counter.
    /// </summary>
    private int maximoEstrellasTotales;
    public RectTransform[] barrasPack;
    public Button[] bordeBotonPack;
    public Image[] iconoPack;
    public Image[] iconitoPack;
    public Text[] textoPack;
    public GameObject[] barraGeneralPack;
    public GameObject[] candadoPacks;
    public Text[] estrellasNecesariasPorPackText;
    public Image[] estrellasNecesariasFill;
    /// <summary>
    /// Shifted by one against the other pack arrays: entry i - 1 belongs to pack i, because pack 0
    /// needs no stars and has no lock.
    /// </summary>
    public GameObject[] botonesAnunciosCandado;

    [Header("Otras variables")]
    public GameObject panelIdioma;
    public Image imagenZoom;
    public Text descripcionTituloText;
    public Text descripcionText;
    public GameObject botonPistaDescripcion;
    /// <summary>
    /// Stars needed to open each pack. Defaults come from DesignarEstrellasNecesariasPorNivel, and
    /// each rewarded reduction is saved back to PlayerPrefs under "estrellasNecesariasPorPack" plus
    /// the pack index.
    /// </summary>
    private int[] estrellasNecesariasPorPack;
    private bool[] packsDesbloqueados;

    public Image imagenGrandeParaJugar;
    public RectTransform[] imagenGrandeTransicion;
    public RectTransform mascaraEstrellaSuperior;
    public Text textoEstrellaSuperior;
    public Text textoTematicaSuperior;
    public GameObject botonImagenIzquierda;
    public GameObject botonImagenDerecha;
    private string solucionJugador;
    /// <summary>
    /// Set once the typed answer matches. While it is true, key presses, deletions and hints are
    /// ignored until CargarNuevoNivel loads another level.
    /// </summary>
    private bool imagenCompletada;

    /// <summary>
    /// The answer title with spaces, slashes and hyphens removed. Its length equals the number of
    /// active letter slots, and both the player's answer and the hint letters are compared against
    /// it position by position.
    /// </summary>
    private string fraseSinEspacios;
    /// <summary>
    /// Key into gameContainer.gameList for the level on screen; it is kept so the zoom and
    /// description views can look up the same entry later.
    /// </summary>
    [SerializeField] string keyRespuesta = string.Empty;
    public GameObject estrellaEsquinaImagen;
    
    public Text textoPistasRestantes;
    public RectTransform textoPistasRestantesTransform;
    public Animator animPistaContador;

    public Animator animEstrella;

    //Color y animación del botón pista/bombilla
    private Color colorGris = new Color(0.615f, 0.615f, 0.615f);
    private Color colorVerde = new Color(0.14f, 0.65f, 0.18f);
    private Color colorRojo = Color.red;
    private Color colorAmarillo = new Color(0.84f, 0.67f, 0f);
    private Color colorOscuroTransparente = new Color(0.2f, 0.2f, 0.2f, 0.4f);
    /// <summary>
    /// Set when a full but wrong answer turns the slots red; the next DevolverLetra recolors the
    /// slots with the hint rules and clears it.
    /// </summary>
    private bool letrasRojasPorFallar;
    public GameObject[] botonesAnuncios;
    private float tiempoJugando;
    /// <summary>
    /// Minimum number of seconds between interstitials, checked by PonerAnuncioCorto.
    /// tiempoUltimoAnuncio is the reference point, and the rate prompt and rewarded ads move it.
    /// </summary>
    public float tiempoEntreAnuncios = 420f;
    private float tiempoUltimoAnuncio;
    public Text tuPuntuacion;

    // Sonidos
    public AudioSource SFXClick;
    public AudioSource SFXComplete;
    public AudioSource SFXPista;
    public AudioSource SFXWrong;
    public AudioSource SFXClickLetra;
    public AudioSource SFXBorrar;
    public AudioSource SFXWhoosh;

    //Letra para rellenar hasta 27 y Establecer valores iniciales de cada gridImage
    private const string letrasRandom = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
    /// <summary>
    /// Answer slots, 27 of them in three rows of nine: the code treats 0, 9 and 18 as row starts
    /// and 8, 17 and 26 as row ends. A slot whose parent is active is part of the answer, and its
    /// Text being enabled means the player has put a letter there.
    /// </summary>
    public Text[] huecoLetra;
    /// <summary>
    /// Letter buttons; each one is hidden when its letter is typed into a slot and shown again when
    /// that slot is cleared.
    /// </summary>
    public Text[] letrasElegibles;
    /// <summary>
    /// The active slots of huecoLetra packed in order without the gaps, so index k matches
    /// character k of fraseSinEspacios.
    /// </summary>
    private Text[] huecoLetraDisponible;

    public Image[] botonesNiveles;
    public GameObject[] estrellasNiveles;
    private int numerosIniciales;
    /// <summary>
    /// Permutation built by ActualizarOrdenLetras: letter k of the answer-plus-filler string is
    /// written to button numeroReorganizado[k].
    /// </summary>
    private int[] numeroReorganizado;

    /// <summary>
    /// Screens placed side by side 1000 units apart by offset: 0 is the title, 1 the pack list, 2 a
    /// pack's level grid and 3 the play panel; element 4 is shown on every screen except the title.
    /// Each Entrar method moves all four so the chosen one sits at offset 0, and only that one
    /// stays active.
    /// </summary>
    public RectTransform[] panelGeneral;
    /// <summary>
    /// Parallel to huecoLetra: each Text holds the correct letter for its slot, and its enabled
    /// flag marks that letter as revealed by a hint.
    /// </summary>
    public Text[] letraPista;
    /// <summary>
    /// Two hyphen markers, one for the first row and one for the second; a hyphen in the third row
    /// only logs a message.
    /// </summary>
    public RectTransform[] objetoGuion;
    /// <summary>
    /// One of "MenuInicial", "MenuPacks", "GridPack" or "PanelJuego". BotonBack uses it to step
    /// back one screen, and the ad and reward code checks it to know what is on screen.
    /// </summary>
    private string posicionPanelGeneral;
    
    private int imagenActual;
    private int packActual;
    private int cantidadEstrellasTotales;
    private int cantidadPistasRestantes;
    /// <summary>
    /// Solved state per pack and level: 1 is solved, 0 is not. It is filled from PlayerPrefs keyed
    /// by sprite name, so progress follows the picture wherever the shuffle puts it.
    /// </summary>
    private int[,] savesEstrellasGrid;
    /// <summary>
    /// For an answer with hyphens, holds one count per hyphen-separated part except the last. Each
    /// count is the number of characters up to and including that part's hyphen, with spaces and
    /// slashes left out.
    /// </summary>
    private int[] posGuionAux;
    /// <summary>
    /// Raised by one each time the 30-second ContadorTiempoTotal Invoke fires while stars remain.
    /// It is stored in PlayerPrefs, shown on the score screen and subtracted from the published
    /// score.
    /// </summary>
    private int tiempoTotal;

    /// <summary>
    /// Pack icon colors captured from the scene at start, so a pack that becomes unlocked gets its
    /// own color back after being dimmed.
    /// </summary>
    private Color[] iconoPackColor;
    /// <summary>
    /// Per level, a string of '1' and '0', one character per answer letter, recording which hints
    /// were revealed. It is held only in memory and emptied when the level is solved, so reopening
    /// a level within a session shows the same hints.
    /// </summary>
    private string[,] pistasRecienUsadas;
    /// <summary>
    /// Per level, true after a rewarded ad revealed the description; held only in memory.
    /// </summary>
    private bool[,] descripcionRecienUsada;

    [SerializeField] Sprite[] packSpritesActuales;
    /// <summary>
    /// Stars by sprite name; levelSaveslist keeps the same names in load order.
    /// CargarTodasLasEstrellas refills both.
    /// </summary>
    public Dictionary<string, int> levelSaves = new Dictionary<string, int>();
    public List<string> levelSaveslist = new List<string>();

    private ScrollRect scrollPanelPacks;
    private ScrollRect scrollPanelGrid;

    public GameObject panelRewardX4, panelRewardX2;
    /// <summary>
    /// True when the daily bonus panel has already been offered today; ActualizarAvisoReward loads
    /// and resets it.
    /// </summary>
    [SerializeField] bool avisoRewardYaMostrado;

    public GameObject circulitoRojoEnBotonPista;
    public Image bombillitaBotonUsarPista;
    public Button botonUsarPista;
    public GameObject panelAddPista;
    public GameObject sendEmailPopUp;

    // Variables Pedir buena IME
    private int fotosAcertadasEnEstaSesion;
    public GameObject panelPedirRate;
    private bool avisoPedirRateYaMostrado;
    public GameObject panelUnlockPackHelp;
    public Text packStarReductionText;

    /// <summary>
    /// The pack whose lock was tapped last; ReducePackCost lowers that pack's threshold when its ad
    /// reward arrives.
    /// </summary>
    private int lastPackClickedToReduceCost;
    private int adsWatchedInThisSesion;
    private int nivelesSuperadosEnEstaSesion;
    private string linkTienda = "https://play.google.com/store/apps/details?id=com.CyreRia.MegaQuizGaming";
    
    /// <summary>
    /// All level sprites, indexed [pack, level], loaded once in CargarTodasLasImagenes and shuffled
    /// within each pack.
    /// </summary>
    private Sprite[,] imagenesPacks;

    public Text textoNick;
    public Text cajetinNick;
    public GameObject panelScores;
    public GameObject pantallaAvisoNick1;
    public GameObject pantallaAvisoNick2;
    public GameObject pantallaScores;
    public Button botonAceptarNick1;
    public Text parrafadaNick1, parrafadaNick2;
    private int[] shuffled;

    /// <summary>
    /// Starts at -1 so the first EntrarAlPack always copies the pack's sprites onto the level
    /// buttons; later entries into the same pack skip that copy.
    /// </summary>
    public int numeroUltimoPack = -1;

    private void Start()
    {
        //CargarDatos
        gameData = GetComponent<GameData>();
        gameContainer = GetComponent<GameContainer>();
        analiticas = GetComponent<Analiticas>();

        //Inicializamos scrollPanels
        scrollPanelPacks = panelGeneral[1].GetComponent<ScrollRect>();
        scrollPanelGrid = panelGeneral[2].GetComponent<ScrollRect>();

        //Inicializamos los grids
        savesEstrellasGrid = new int[cantidadDePacks, botonesNiveles.Length];
        pistasRecienUsadas = new string[cantidadDePacks, botonesNiveles.Length];
        descripcionRecienUsada = new bool[cantidadDePacks, botonesNiveles.Length];
        estrellasNecesariasPorPack = new int[cantidadDePacks];
        maximoEstrellasTotales = cantidadDePacks * botonesNiveles.Length;
        packsDesbloqueados = new bool[cantidadDePacks];
        GuardarColoresPacks();

        ShuffleId();
        DesignarEstrellasNecesariasPorNivel();
        EntrarAlTitulo();
        SFXClick.volume = 0.6f;

        //Cargamos los datos de los 30 niveles
        CargarTodasLasImagenes();

        //Pistas restantes
        cantidadPistasRestantes = PlayerPrefs.GetInt("cantidadPistasRestantes", 10);
        // Runs before the first interstitial check: if the rate prompt is still pending, it moves
        // tiempoUltimoAnuncio 300 seconds later, which delays the first interstitial.
        ActualizarPedirRate();
        textoPistasRestantes.text = cantidadPistasRestantes.ToString();

        //Tiempo total
        tiempoTotal = PlayerPrefs.GetInt("tiempoTotal", 0);

        // Get component from highscore display
        highscoresDisplay = GetComponent<DisplayHighscores>();
        // The banner, rewarded video and interstitial are all requested here; the banner callback
        // then raises the camera viewport above the banner.
        AdMobManager.Instance.LoadBanner(GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);
        AdMobManager.Instance.LoadVideo();
        AdMobManager.Instance.LoadInter();
        AdMobManager.Instance.SetOnBannerLoaded(() => { PonerBannerSize(); });
        // The ad check runs before the start-up callback is set, so the callback it sets while the
        // video is loading does not replace this one, which calls CheckForAds too.
        StartCoroutine("CheckForAdsCoroutine");
        // When a rewarded video finishes loading, the ad buttons are refreshed and, on the first
        // load of a new day, the daily bonus panel is offered. OpenRewardPistasX4 shows nothing if
        // no video is ready.
        AdMobManager.Instance.SetOnRewardLoaded(() =>
        {
            CheckForAds();
            ActualizarAvisoReward();
            if (!avisoRewardYaMostrado)
            {
                OpenRewardPistasX4();
            }
        });
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BotonBack();
        }
        // At most one ContadorTiempoTotal is pending at a time, so tiempoTotal grows by one every
        // 30 seconds of play until every star is won.
        if (!IsInvoking("ContadorTiempoTotal") && cantidadEstrellasTotales < maximoEstrellasTotales)
        {
            Invoke("ContadorTiempoTotal", 30f);
        }

        // Any tap during the 1.75-second wait after a solve keeps the player on the solved level
        // instead of moving on.
        if (Input.GetMouseButtonDown(0) && IsInvoking("AutoPasarNivel"))
        {
            CancelInvoke("AutoPasarNivel");
        }
    }

    /// <summary>
    /// Polls the rewarded video state every 25 seconds for the life of this object, so ad buttons
    /// appear or vanish even without a load callback.
    /// </summary>
    IEnumerator CheckForAdsCoroutine()
    {
        while (true)
        {
            CheckForAds();
            yield return new WaitForSeconds(25f);
        }
    }
    /// <summary>
    /// Keeps the hint button and ad buttons in step with the rewarded video state, using
    /// botonesAnuncios[0] to stand for the whole group. The group is shown when it is hidden and a
    /// video is ready, and hidden through DisableAds when it is shown and no video is ready. When
    /// no video is ready, a new load is requested with a callback that repeats this check.
    /// </summary>
    void CheckForAds()
    {
        bool anuncioListo = AdMobManager.Instance.IsRewardedVideLoaded();

        if (!anuncioListo)
        {
            AdMobManager.Instance.LoadVideo();
            AdMobManager.Instance.SetOnRewardLoaded(() => { CheckForAds(); });
        }

        if (botonesAnuncios[0].activeSelf == false && anuncioListo)
        {
            // si empezamos estando a false y el anuncio está listo, ponemos activo true el anuncio
            for (int i = 0; i < botonesAnuncios.Length; i++)
            {
                botonesAnuncios[i].SetActive(true);
                // On the play panel the description view is refreshed, so its ad button replaces
                // the placeholder text as soon as a video exists.
                if (posicionPanelGeneral == "PanelJuego") { MostrarDescripcion(); }
            }

            for (int i = 0; i < botonesAnunciosCandado.Length; i++)
            {
                botonesAnunciosCandado[i].SetActive(true);
                botonesAnunciosCandado[i].transform.position = botonesAnunciosCandado[i].transform.position;
            }

            if (cantidadPistasRestantes <= 0)
            {
                circulitoRojoEnBotonPista.SetActive(true);
                bombillitaBotonUsarPista.color = colorGris;
                botonUsarPista.interactable = true;
            }
            else
            {
                circulitoRojoEnBotonPista.SetActive(false);
                bombillitaBotonUsarPista.color = colorAmarillo;
                botonUsarPista.interactable = true;
            }
        }
        else if (botonesAnuncios[0].activeSelf == true && !anuncioListo)
        {
            DisableAds();
            return;
        }

        // Runs in every case except the hide branch, which reaches the same update through
        // DisableAds.
        ActualizarBotonPista(anuncioListo);
    }
    /// <summary>
    /// With hints left, the bulb is yellow and usable. With none, the bulb is grey, and the button
    /// and its red dot work only when a video is ready, since pressing it then opens the add-hint
    /// ad popup through BotonPista.
    /// </summary>
    void ActualizarBotonPista(bool anuncioListo)
    {
        if (cantidadPistasRestantes <= 0)
        {
            circulitoRojoEnBotonPista.SetActive(anuncioListo ? true : false);

            botonUsarPista.interactable = anuncioListo ? true : false;
            bombillitaBotonUsarPista.color = colorGris;
        }
        else
        {
            circulitoRojoEnBotonPista.SetActive(false);
            bombillitaBotonUsarPista.color = colorAmarillo;
            botonUsarPista.interactable = true;
        }
    }

    /// <summary>
    /// Called right after every ShowVideoAd, because the shown video is used up;
    /// RecargarAnuncioTras5Seg and CheckForAds show the buttons again when a new one loads.
    /// </summary>
    void DisableAds()
    {
        for (int i = 0; i < botonesAnuncios.Length; i++)
        {
            botonesAnuncios[i].SetActive(false);
        }

        for (int i = 0; i < botonesAnunciosCandado.Length; i++)
        {
            botonesAnunciosCandado[i].SetActive(false);
        }

        ActualizarBotonPista(false);
    }

    /// <summary>
    /// Reads iconoPack colors for each index of iconitoPack, so both arrays need the same length.
    /// </summary>
    void GuardarColoresPacks()
    {
        iconoPackColor = new Color[iconitoPack.Length];

        for (int i = 0; i < iconoPackColor.Length; i++)
        {
            iconoPackColor[i] = iconoPack[i].color;
        }
    }
    
    /// <summary>
    /// Decides whether the rate prompt may show again this session.
    /// </summary>
    void ActualizarPedirRate()
    {
        int ultimaFechaPedir = PlayerPrefs.GetInt("ultimoDiaPedidoRate", -5);
        // The rate prompt is re-armed 5 days after it was last shown; a day of the year below the
        // last one is in the next year. The default of -5 gives 0, so a fresh install always
        // passes. A last day of 363 is passed on day 3 of the next year.
        if ((System.DateTime.Now.DayOfYear < ultimaFechaPedir ? System.DateTime.Now.DayOfYear + 365 : System.DateTime.Now.DayOfYear) >= ultimaFechaPedir + 5)
        {
            PlayerPrefs.SetInt("avisoPedirRateYaMostrado", 0);
        }

        // A prompt still waiting to be shown also pushes the interstitial clock back 300 seconds;
        // ClosePedirRate takes those 300 seconds away again.
        avisoPedirRateYaMostrado = PlayerPrefs.GetInt("avisoPedirRateYaMostrado", 0) == 1 ? true : false;
        if (!avisoPedirRateYaMostrado) { tiempoUltimoAnuncio += 300f; }
    }
    /// <summary>
    /// Runs whenever a rewarded video loads. If the stored day or month differs from today, the
    /// daily bonus is re-armed and the star total is sent to analytics. Both stored dates default
    /// to today, so on a first install the stored flag, which defaults to 1, counts the bonus as
    /// already shown until the date changes. The date is then saved for the next comparison.
    /// </summary>
    void ActualizarAvisoReward()
    {
        int lastDayOnPlay = PlayerPrefs.GetInt("lastLoginDay", System.DateTime.Now.Day);
        int lastMonthOnPlay = PlayerPrefs.GetInt("lastLoginMonth", System.DateTime.Now.Month);
        int thisDay = System.DateTime.Now.Day;
        int thisMonth = System.DateTime.Now.Month;

        if (thisDay != lastDayOnPlay || thisMonth != lastMonthOnPlay)
        {
            avisoRewardYaMostrado = false;
            PlayerPrefs.SetInt("avisoRewardYaMostrado", 0);
            analiticas.EstrellasConseguidas(cantidadEstrellasTotales);
        }
        else
        {
            avisoRewardYaMostrado = PlayerPrefs.GetInt("avisoRewardYaMostrado", 1) == 1 ? true : false;
        }
        PlayerPrefs.SetInt("lastLoginDay", thisDay);
        PlayerPrefs.SetInt("lastLoginMonth", thisMonth);
    }
    /// <summary>
    /// Pack 0 needs no stars and is always open. Every other threshold is its default unless
    /// ReducePackCost has saved a lower one; the labels start at index 1 because pack 0 shows none.
    /// </summary>
    void DesignarEstrellasNecesariasPorNivel()
    {
        estrellasNecesariasPorPack[0] = 0;
        estrellasNecesariasPorPack[1] = PlayerPrefs.GetInt("estrellasNecesariasPorPack1", 10);
        estrellasNecesariasPorPack[2] = PlayerPrefs.GetInt("estrellasNecesariasPorPack2", 20);
        estrellasNecesariasPorPack[3] = PlayerPrefs.GetInt("estrellasNecesariasPorPack3", 40);
        estrellasNecesariasPorPack[4] = PlayerPrefs.GetInt("estrellasNecesariasPorPack4", 60);
        estrellasNecesariasPorPack[5] = PlayerPrefs.GetInt("estrellasNecesariasPorPack5", 90);
        estrellasNecesariasPorPack[6] = PlayerPrefs.GetInt("estrellasNecesariasPorPack6", 120);
        estrellasNecesariasPorPack[7] = PlayerPrefs.GetInt("estrellasNecesariasPorPack7", 150);
        estrellasNecesariasPorPack[8] = PlayerPrefs.GetInt("estrellasNecesariasPorPack8", 190);
        estrellasNecesariasPorPack[9] = PlayerPrefs.GetInt("estrellasNecesariasPorPack9", 230);
        estrellasNecesariasPorPack[10] = PlayerPrefs.GetInt("estrellasNecesariasPorPack10", 270);
        estrellasNecesariasPorPack[11] = PlayerPrefs.GetInt("estrellasNecesariasPorPack11", 310);
        estrellasNecesariasPorPack[12] = PlayerPrefs.GetInt("estrellasNecesariasPorPack12", 340);
        estrellasNecesariasPorPack[13] = PlayerPrefs.GetInt("estrellasNecesariasPorPack13", 370);
        estrellasNecesariasPorPack[14] = PlayerPrefs.GetInt("estrellasNecesariasPorPack14", 400);
        estrellasNecesariasPorPack[15] = PlayerPrefs.GetInt("estrellasNecesariasPorPack15", 430);

        for (int i = 1; i < estrellasNecesariasPorPack.Length; i++)
        {
            estrellasNecesariasPorPackText[i].text = estrellasNecesariasPorPack[i].ToString();
        }
    }

    /// <summary>
    /// Recomputes the open or locked state of every pack from cantidadEstrellasTotales, which
    /// BarrasProgresoPacks must set first. With 25 stars and the default thresholds, packs 0 to 2
    /// (0, 10 and 20) are open, and pack 3 (40) is the first locked one.
    /// </summary>
    void DesbloquearNuevosPacks()
    {
        bool isFirstLocked = false;

        for (int i = 0; i < estrellasNecesariasPorPack.Length; i++)
        {
            if (cantidadEstrellasTotales >= estrellasNecesariasPorPack[i])
            {
                iconoPack[i].color = iconoPackColor[i];
                iconitoPack[i].color = Color.white;
                textoPack[i].color = colorGris;
                packsDesbloqueados[i] = true;

                // The first time a pack's bar becomes visible, its lock ad button (entry i - 1)
                // loses its image and both children, so a pack opened by stars drops its
                // reduce-cost offer.
                if (barraGeneralPack[i].activeSelf == false)
                {
                    barraGeneralPack[i].SetActive(true);
                    botonesAnunciosCandado[i - 1].GetComponent<Image>().enabled = false;
                    botonesAnunciosCandado[i - 1].transform.GetChild(0).gameObject.SetActive(false);
                    botonesAnunciosCandado[i - 1].transform.GetChild(1).gameObject.SetActive(false);
                }

                candadoPacks[i].SetActive(false);
            }
            else
            {
                iconoPack[i].color = colorOscuroTransparente;
                iconitoPack[i].color = colorOscuroTransparente;
                textoPack[i].color = colorOscuroTransparente;
                packsDesbloqueados[i] = false;

                barraGeneralPack[i].SetActive(false);
                candadoPacks[i].SetActive(true);

                // Only the first locked pack gets child 1 of its lock ad button shown; packs
                // further on stay locked with no offer.
                if (!isFirstLocked)
                {
                    isFirstLocked = true;
                    botonesAnunciosCandado[i - 1].transform.GetChild(1).gameObject.SetActive(true);
                }
            }
        }
    }

    //Métodos
    public void EntrarAlTitulo()
    {
        // The click is skipped while the source's volume is 0; Start sets the volume to 0.6 only
        // after its own call to this method.
        if (SFXClick.volume > 0)
        {
            SFXClick.Play();
        }
        // The title sits at 0 and the other screens at 1000, 2000 and 3000 to its right.
        panelGeneral[0].offsetMin = new Vector2(0, 0);
        panelGeneral[0].offsetMax = new Vector2(0, 0);
        panelGeneral[1].offsetMin = new Vector2(1000, 0);
        panelGeneral[1].offsetMax = new Vector2(1000, 0);
        panelGeneral[2].offsetMin = new Vector2(2000, 0);
        panelGeneral[2].offsetMax = new Vector2(2000, 0);
        panelGeneral[3].offsetMin = new Vector2(3000, 0);
        panelGeneral[3].offsetMax = new Vector2(3000, 0);

        panelGeneral[0].gameObject.SetActive(true);
        panelGeneral[1].gameObject.SetActive(false);
        panelGeneral[2].gameObject.SetActive(false);
        panelGeneral[3].gameObject.SetActive(false);
        panelGeneral[4].gameObject.SetActive(false);
        // Scrolls the pack list back to the top for the next visit.
        scrollPanelPacks.verticalNormalizedPosition = 1f;

        posicionPanelGeneral = "MenuInicial";
    }

    /// <summary>
    /// Opening the pack list recounts stars from the grid, then applies the lock state and the
    /// header. This is where cantidadEstrellasTotales gets its value before any level can be
    /// played.
    /// </summary>
    public void EntrarALosPacks()
    {
        SFXClick.Play();
        panelGeneral[0].offsetMin = new Vector2(-1000, 0);
        panelGeneral[0].offsetMax = new Vector2(-1000, 0);
        panelGeneral[1].offsetMin = new Vector2(0f, 0);
        panelGeneral[1].offsetMax = new Vector2(0f, 0);
        panelGeneral[2].offsetMin = new Vector2(1000f, 0f);
        panelGeneral[2].offsetMax = new Vector2(1000f, 0f);
        panelGeneral[3].offsetMin = new Vector2(2000, 0);
        panelGeneral[3].offsetMax = new Vector2(2000, 0);

        panelGeneral[0].gameObject.SetActive(false);
        panelGeneral[1].gameObject.SetActive(true);
        panelGeneral[2].gameObject.SetActive(false);
        panelGeneral[3].gameObject.SetActive(false);
        panelGeneral[4].gameObject.SetActive(true);
        panelScores.SetActive(false);

        scrollPanelGrid.verticalNormalizedPosition = 1f;
        BarrasProgresoPacks();
        DesbloquearNuevosPacks();
        RellenarEstrellaSuperiorPacks();

        posicionPanelGeneral = "MenuPacks";
    }

    /// <summary>
    /// A locked pack opens the reduce-cost panel instead, which shows only when a video is ready.
    /// For an open pack, the level buttons get the pack's 30 sprites only if a different pack was
    /// shown last.
    /// </summary>
    public void EntrarAlPack(int numeroPackEntrado)
    {
        SFXClick.Play();
        if (packsDesbloqueados[numeroPackEntrado] == true)
        {
            packActual = numeroPackEntrado;
            textoTematicaSuperior.text = gameData.stringAQueJuegoPertenece;

            if (numeroUltimoPack != numeroPackEntrado)
            {

                // Autoasignamos las 30 imagenes del pack
                packSpritesActuales = new Sprite[botonesNiveles.Length];
                for (int i = 0; i < packSpritesActuales.Length; i++)
                {
                    packSpritesActuales[i] = imagenesPacks[numeroPackEntrado, i];
                    botonesNiveles[i].sprite = packSpritesActuales[i];
                }
                CheckearEstrellas();
                numeroUltimoPack = numeroPackEntrado;
            }
            panelGeneral[0].offsetMin = new Vector2(-2000, 0);
            panelGeneral[0].offsetMax = new Vector2(-2000, 0);
            panelGeneral[1].offsetMin = new Vector2(-1000, 0);
            panelGeneral[1].offsetMax = new Vector2(-1000, 0);
            panelGeneral[2].offsetMin = new Vector2(0, 0);
            panelGeneral[2].offsetMax = new Vector2(0, 0);
            panelGeneral[3].offsetMin = new Vector2(1000, 0);
            panelGeneral[3].offsetMax = new Vector2(1000, 0);

            panelGeneral[0].gameObject.SetActive(false);
            panelGeneral[1].gameObject.SetActive(false);
            panelGeneral[2].gameObject.SetActive(true);
            panelGeneral[3].gameObject.SetActive(false);
            panelGeneral[4].gameObject.SetActive(true);
            posicionPanelGeneral = "GridPack";
            CheckearEstrellas();
        }
        else
        {
            OpenUnlockPackHelp(numeroPackEntrado);
        }
    }

    /// <summary>
    /// Slides the play panel into place. The click sound plays and the state changes only when
    /// coming from another screen, so moving between levels inside the play panel stays silent.
    /// </summary>
    public void EntrarALaImagen()
    {
        panelGeneral[0].offsetMin = new Vector2(-3000, 0);
        panelGeneral[0].offsetMax = new Vector2(-3000, 0);
        panelGeneral[1].offsetMin = new Vector2(-2000, 0);
        panelGeneral[1].offsetMax = new Vector2(-2000, 0);
        panelGeneral[2].offsetMin = new Vector2(-1000, 0);
        panelGeneral[2].offsetMax = new Vector2(-1000, 0);
        panelGeneral[3].offsetMin = new Vector2(0, 0);
        panelGeneral[3].offsetMax = new Vector2(0, 0);

        panelGeneral[0].gameObject.SetActive(false);
        panelGeneral[1].gameObject.SetActive(false);
        panelGeneral[2].gameObject.SetActive(false);
        panelGeneral[3].gameObject.SetActive(true);
        panelGeneral[4].gameObject.SetActive(true);

        if (posicionPanelGeneral != "PanelJuego")
        {
            SFXClick.Play();
            posicionPanelGeneral = "PanelJuego";
        }
    }

    /// <summary>
    /// Sprite i goes to pack i / 30 and level i % 30; for example, sprite 47 lands at pack 1, level
    /// 17. The load order from Resources decides this before the per-pack shuffle, and a sprite
    /// count that is not a multiple of 30 is logged.
    /// </summary>
    void CargarTodasLasImagenes()
    {
        imagenesPacks = new Sprite[cantidadDePacks, botonesNiveles.Length];
        UnityEngine.Object[] spriteList = Resources.LoadAll("AllPacks", typeof(Sprite));

        if (spriteList.Length % 30 != 0)
        {
            UnityEngine.Debug.LogError("La cantidad de niveles no es múltiplo de 30. Sobran: " + (spriteList.Length % 30));
        }

        for (int i = 0; i < spriteList.Length; i++)
        {
            imagenesPacks[Mathf.FloorToInt(i / 30f), i % 30] = (Sprite)spriteList[i];
        }

        // Each pack's row is reordered by the device-seeded generator; saves are then read by
        // sprite name, so the reorder does not move progress.
        ShuffleMultiArray(imagenesPacks);
        CargarTodasLasEstrellas();
    }


    /// <summary>
    /// Reads each sprite's saved star into levelSaves and savesEstrellasGrid, keyed by sprite name,
    /// with 0 for anything unsaved. A name seen twice is logged, and its second cell keeps whatever
    /// value it already had.
    /// </summary>
    void CargarTodasLasEstrellas()
    {
        levelSaves.Clear();
        levelSaveslist.Clear();
        int totalSaves = 0;

        for (int i = 0; i < imagenesPacks.GetLength(0); i++)
        {
            for (int j = 0; j < imagenesPacks.GetLength(1); j++)
            {
                //Cargamos el save de cada imagen, si no existe asignamos el numero 0
                int estrellaGuardada = PlayerPrefs.GetInt(imagenesPacks[i, j].name, 0);
                if (!levelSaves.ContainsKey(imagenesPacks[i, j].name))
                {
                    levelSaves.Add(imagenesPacks[i, j].name, estrellaGuardada);
                    levelSaveslist.Add(imagenesPacks[i, j].name);
                    savesEstrellasGrid[i, j] = PlayerPrefs.GetInt(imagenesPacks[i, j].name, 0);
                }
                else { Debug.LogError(imagenesPacks[i, j].name + " está repetido."); }
                totalSaves++;
            }
        }

        // Checks both counts against whole packs of 30.
        if (levelSaveslist.Count % 30 != 0 || levelSaves.Count % 30 != 0)
        {
            Debug.LogError("El diccionario de saves tiene " + levelSaveslist.Count + " o " + levelSaves.Count + " niveles registrados.");
        }

        ComprobarSiEsOldUser();
    }
    /// <summary>
    /// Runs once per install, the first time the isOldUser key is missing. A stored "diaDeInicio"
    /// that differs from today's date text marks the player as old; this includes the empty default
    /// when the value was never saved. The method then restores saves through OldGames and reloads
    /// all stars, and that reload returns here, finds the key and stops.
    /// </summary>
    void ComprobarSiEsOldUser()
    {
        if (!PlayerPrefs.HasKey("isOldUser"))
        {
            if (PlayerPrefs.GetString("diaDeInicio") != System.DateTime.Today.ToString())
            {
                PlayerPrefs.SetInt("isOldUser", 0);
                Debug.LogError("CUIDADO! Es old user. Aprovechamos saves viejos");
                GetComponent<OldGames>().RestaurarSave();
                CargarTodasLasEstrellas();
            }
        }
    }
    /// <summary>
    /// Counts solved levels per pack and sums them into cantidadEstrellasTotales. For a pack not
    /// yet reached, the progress bar is hidden and the lock fill shows total / threshold, so 30
    /// stars toward 40 fills 0.75. For a reached pack the bar width is 405 × solved / 30, so 15
    /// solved levels give 202.5.
    /// </summary>
    void BarrasProgresoPacks()
    {
        int[] cantidadPorPack = new int[savesEstrellasGrid.GetLength(0)];
        cantidadEstrellasTotales = 0;

        for (int i = 0; i < cantidadPorPack.Length; i++)
        {
            cantidadPorPack[i] = 0;
            for (int j = 0; j < savesEstrellasGrid.GetLength(1); j++)
            {
                if (savesEstrellasGrid[i, j] == 1)
                {
                    cantidadPorPack[i]++;
                }
            }
            cantidadEstrellasTotales += cantidadPorPack[i];
        }

        for (int i = 0; i < barrasPack.Length; i++)
        {
            if (cantidadEstrellasTotales < estrellasNecesariasPorPack[i])
            {
                barrasPack[i].transform.parent.gameObject.SetActive(false);
                //Aqui pongo la barrita cuando no llegas a esa meta
                if (i >= 1) { estrellasNecesariasFill[i].fillAmount = (cantidadEstrellasTotales * 1f) / estrellasNecesariasPorPack[i]; }
            }
            else
            {
                barrasPack[i].transform.parent.gameObject.SetActive(true);
                barrasPack[i].offsetMax = new Vector2((405 * (cantidadPorPack[i] / 30f)), 0);
            }
        }
    }

    /// <summary>
    /// Closes the topmost open overlay in a fixed order: language, rate, pack bonus, unlock help,
    /// daily bonus, add-hint, scores, zoom. Only when none is open does it go back one screen; on
    /// the title it does nothing.
    /// </summary>
    public void BotonBack()
    {
        if (panelIdioma.activeSelf == true)
        {
            CerrarOpcionesIdioma();
            return;
        } 
        if (panelPedirRate.activeSelf == true)
        {
            ClosePedirRate();
            return;
        }
        if (panelRewardX2.activeSelf == true)
        {
            CloseRewardPistasX2();
            return;
        }
        else if (panelUnlockPackHelp.activeSelf == true)
        {
            CloseUnlockPackHelp();
            return;
        }
        else if (panelRewardX4.activeSelf == true)
        {
            CloseRewardPistasX4();
            return;
        }
        else if (panelAddPista.activeSelf == true)
        {
            BotonCerrarAddPistaPopUp();
            return;
        }
        else if (pantallaScores.activeSelf == true)
        {
            PasarVentanaNick(0);
            return;
        }
        else if (imagenZoom.transform.parent.gameObject.activeSelf == true)
        {
            ZoomOutImage();
            return;
        }
        else
        {
            switch (posicionPanelGeneral)
            {
                case "MenuInicial":
                    break;

                case "MenuPacks":
                    EntrarAlTitulo();
                    break;

                case "GridPack":
                    EntrarALosPacks();
                    break;

                case "PanelJuego":
                    EntrarAlPack(packActual);
                    break;
            }
        }
    }
    
    /// <summary>
    /// Builds 18 random filler letters and loads the level. It then restores hints, which needs the
    /// slots the load has just activated, and finally shows the play panel.
    /// </summary>
    public void EntrarAlNivel(int numeroImagen)
    {
        string letrasExtra = string.Empty;
        for (int i = 0; i < 18; i++)
        {
            letrasExtra += letrasRandom[UnityEngine.Random.Range(0, letrasRandom.Length)];
        }

        //Activamos las letras y ponemos la imagen
        imagenGrandeParaJugar.sprite = packSpritesActuales[numeroImagen];
        CargarNuevoNivel(packActual, numeroImagen, letrasExtra);
        CargarPistasUsadas(packActual, numeroImagen);
        EntrarALaImagen();
    }

    /// <summary>
    /// Maps each active slot, in order, to its letraPista and turns back on every hint marked '1'
    /// in the level's stored string. BotonPista writes that string with one character per answer
    /// letter, so position k matches letter k of fraseSinEspacios.
    /// </summary>
    void CargarPistasUsadas(int pack, int imagen)
    {
        string pistasUsadas = pistasRecienUsadas[pack, imagen];
        Text[] huecoLetraSinEspacios = new Text[fraseSinEspacios.Length];
        int numeroEspacios = 0;

        for (int i = 0; i < huecoLetra.Length; i++)
        {
            if (huecoLetra[i].transform.parent.gameObject.activeSelf == true)
            {
                huecoLetraSinEspacios[i - numeroEspacios] = letraPista[i];
            }
            else
            {
                numeroEspacios++;
            }
        }

        if (pistasUsadas != null && pistasUsadas.Length > 0)
        {
            for (int i = 0; i < pistasUsadas.Length; i++)
            {
                if (pistasUsadas[i] == '1' && huecoLetraSinEspacios[i].enabled == false)
                {
                    huecoLetraSinEspacios[i].enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Shows the star on each solved level button of the current pack and passes their count to the
    /// header.
    /// </summary>
    void CheckearEstrellas()
    {
        int numeroEstrellas = 0;
        for (int i = 0; i < savesEstrellasGrid.GetLength(1); i++)
        {
            if (savesEstrellasGrid[packActual, i] == 1)
            {
                estrellasNiveles[i].SetActive(true);
                numeroEstrellas++;
            }
            else
            {
                estrellasNiveles[i].SetActive(false);
            }
        }

        RellenarEstrellaSuperior(numeroEstrellas);
    }

    /// <summary>
    /// The mask's top offset runs from -38.5 at 0 stars to -3.5 at 30, with the first term computed
    /// in integer arithmetic. For 15 stars, 15 × 35 / 30 = 17, and 17 - 38.5 = -21.5.
    /// </summary>
    void RellenarEstrellaSuperior(int cantidadEstrellasPack)
    {

        float nuevoOffset = ((cantidadEstrellasPack) * 35 / 30) - (1155f / 30f);
        mascaraEstrellaSuperior.offsetMax = new Vector2(0f, nuevoOffset);
        textoEstrellaSuperior.text = cantidadEstrellasPack.ToString() + " / 30";
    }

    /// <summary>
    /// Same header for the whole game, using the total against maximoEstrellasTotales: 240 of 480
    /// gives 240 × 35 / 480 = 17, then -21.5.
    /// </summary>
    void RellenarEstrellaSuperiorPacks()
    {
        textoTematicaSuperior.text = gameData.cabeceraAdivinarSegun;
        float nuevoOffset = (cantidadEstrellasTotales * 35 / maximoEstrellasTotales) - (1155f / 30f);
        mascaraEstrellaSuperior.offsetMax = new Vector2(0f, nuevoOffset);
        textoEstrellaSuperior.text = cantidadEstrellasTotales.ToString() + " / " + maximoEstrellasTotales;
    }

    /// <summary>
    /// Builds the level from the sprite name. It takes the answer key and the title from
    /// gameContainer, lays out the slots over three rows of nine and fills the letter buttons, then
    /// sets the hint, arrow and star state. It also resets imagenCompletada and may show an
    /// interstitial first.
    /// </summary>
    void CargarNuevoNivel(int numeroPack, int numeroImagenPack, string letrasExtra)
    {
        PonerAnuncioCorto();
        imagenCompletada = false;
        imagenActual = numeroImagenPack;

        // The key is everything after the first underscore, trimmed and uppercased, so a name
        // "xxxx_abc" gives "ABC". With no underscore, IndexOf returns -1 and the whole name is
        // used.
        int posGuion = packSpritesActuales[numeroImagenPack].name.IndexOf('_');
        keyRespuesta = packSpritesActuales[numeroImagenPack].name.Substring(posGuion + 1);
        keyRespuesta = keyRespuesta.Trim().ToUpper();
        // A missing key is logged just before the lookup that follows uses it.
        if (!gameContainer.gameList.ContainsKey(keyRespuesta))
        {
            Debug.LogError("OJO! NO SE ENCUENTRA ESTE JUEGO EN EL DICCIONARIO: " + keyRespuesta);
        }
        string originalSol = gameContainer.gameList[keyRespuesta].GetTitle();

        // splitted holds the words, used for wrapping and for fraseSinEspacios; splittedSoloHyphen
        // only tells how many hyphen parts there are.
        string[] splitted = originalSol.Split(new char[] { ' ', '/', '-' }, StringSplitOptions.RemoveEmptyEntries);
        string[] splittedSoloHyphen = originalSol.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

        // Obtenemos un array de la cantidad de letras correspondientes a cada frase que tiene guión, si contiene alguno.
        if (splittedSoloHyphen.Length - 1 > 0)
        {
            // Trace for "AB C-DE-F": three parts give two counts. Characters up to and including
            // each hyphen are counted and the space is not, with the second count carrying on from
            // the first, which gives [4, 7].
            posGuionAux = new int[splittedSoloHyphen.Length - 1];

            int hyphenNumber = 0;
            for (int i = 0; i < originalSol.Length; i++)
            {
                if (hyphenNumber >= posGuionAux.Length)
                {
                    break;
                }
                posGuionAux[hyphenNumber]++;
                if (originalSol[i] == '-')
                {
                    hyphenNumber++;
                    if (hyphenNumber < posGuionAux.Length)
                    {
                        posGuionAux[hyphenNumber] = posGuionAux[hyphenNumber - 1];
                    }
                }
                else if (originalSol[i] == ' ' || originalSol[i] == '/')
                {
                    posGuionAux[hyphenNumber]--;
                }
            }
        }


        //Convertimos la frase correspondiente a la imagen actual en un array de caracteres
        char[] fraseEnArray = originalSol.ToCharArray();
        string[] solucionEnArrayStrings = new string[fraseEnArray.Length];
        for (int i = 0; i < fraseEnArray.Length; i++)
        {
            solucionEnArrayStrings[i] = fraseEnArray[i].ToString();
        }
        // Joins the words, so "AB C-DE" becomes "ABCDE".
        fraseSinEspacios = string.Empty;
        for (int i = 0; i < splitted.Length; i++)
        {
            fraseSinEspacios += splitted[i];
        }

        //Comprobamos el número de espacios de cada array
        int espaciosEnOriginal = originalSol.Split(new char[] { ' ' }).Length - 1;
        int cantidadEnOriginal = originalSol.Length;
        int cantidadSinEspacios = cantidadEnOriginal - espaciosEnOriginal;
        // Layout cursors: the character read is i + huecoLetraAumentado, the slot written is i +
        // numeroDeInterlineado, and lineaActual is that slot's column, from 0 to 8.
        // huecoLetraAumentado grows when a separator's slot goes to the next character, and
        // numeroDeInterlineado grows when a word wraps to the next row.
        int huecoLetraAumentado = 0;
        int desvioEspacio = 0;
        int lineaActual = 0;
        // Example "ABCDE FGHIJ": slots 0 to 4 get ABCDE, and the space sits at column 5. Since 5 +
        // 1 + 5 = 11 > 9, numeroDeInterlineado jumps by 4 to slot 9, the start of row two, which
        // takes F at once; FGHIJ fill slots 9 to 13 and later slots stay hidden. For "AB CD" the
        // word fits, so slot 2 stays hidden as a gap and CD go into slots 3 and 4.
        int numeroDeInterlineado = 0;

        //Desactivamos los dos guiones
        objetoGuion[0].gameObject.SetActive(false);
        objetoGuion[1].gameObject.SetActive(false);

        //Desactivamos el fondo de huecoletra
        for (int i = 0; i < huecoLetra.Length; i++)
        {
            huecoLetra[i].gameObject.transform.parent.gameObject.SetActive(false);
        }

        //Activamos las letras sueltas 
        for (int i = 0; i < letrasElegibles.Length; i++)
        {
            letrasElegibles[i].gameObject.transform.parent.gameObject.SetActive(true);
        }

        //Mostramos únicamente las casillas necesarias para las letras y los espacios de la solución
        for (int i = 0; i < huecoLetra.Length; i++)
        {
            //Establecemos la lineaActual
            lineaActual = i + numeroDeInterlineado;
            //Reducimos lineaActual hasta que esté entre 0 y 8
            for (; lineaActual >= 9; lineaActual -= 9)
            {

            }

            // Skips slots past 27 and any character that would index past the slot array.
            if (i + huecoLetraAumentado >= huecoLetra.Length || i + numeroDeInterlineado >= 27)
            {
                continue;
            }

            // Past the end of the answer, the remaining slots are hidden.
            if (i + huecoLetraAumentado >= cantidadEnOriginal)
            {
                huecoLetra[i + numeroDeInterlineado].transform.parent.gameObject.SetActive(false);
            }
            else if (solucionEnArrayStrings[i + huecoLetraAumentado] == " " || solucionEnArrayStrings[i + huecoLetraAumentado] == "-" || solucionEnArrayStrings[i + huecoLetraAumentado] == "/")
            {
                // The hyphen marker goes on the row where the hyphen falls: characters up to index
                // 9 use the first row's marker and those up to 18 the second's. At this point only
                // slots already placed are active, so PonerGuionLinea finds the last letter before
                // the hyphen.
                if (solucionEnArrayStrings[i + huecoLetraAumentado] == "-" && i + huecoLetraAumentado <= 9)
                {
                    PonerGuionLinea(0);
                }
                else if (solucionEnArrayStrings[i + huecoLetraAumentado] == "-" && i + huecoLetraAumentado <= 18)
                {
                    PonerGuionLinea(1);
                }
                else if (solucionEnArrayStrings[i + huecoLetraAumentado] == "-" && i + huecoLetraAumentado <= 27)
                {
                    Debug.Log("ERROR, GUION EN ULTIMA LINEA");
                }
                // In a run of separators, such as " - ", only the last one moves on to the next
                // word; the others just leave their slot empty.
                if (" -/".Contains(solucionEnArrayStrings[i + huecoLetraAumentado + 1]))
                {
                    huecoLetra[i + numeroDeInterlineado].transform.parent.gameObject.SetActive(false);
                    continue;
                }
                // desvioEspacio now indexes the word after this separator. If that word plus the
                // separator slot does not fit in the columns left, the slot cursor jumps to the
                // start of the next row.
                desvioEspacio++;
                if (splitted[desvioEspacio].Length + 1 + lineaActual > 9)
                {
                    numeroDeInterlineado += 9 - lineaActual;
                }
                if (i + numeroDeInterlineado < 27)
                {
                    // When the jump lands on a row start, the separator needs no slot of its own,
                    // so that slot takes the next character straight away.
                    if (i + numeroDeInterlineado == 9 || i + numeroDeInterlineado == 18)
                    {
                        huecoLetraAumentado++;
                        huecoLetra[i + numeroDeInterlineado].text = solucionEnArrayStrings[i + huecoLetraAumentado];
                        huecoLetra[i + numeroDeInterlineado].transform.parent.gameObject.SetActive(true);
                        huecoLetra[i + numeroDeInterlineado].enabled = false;
                    }
                    else
                    {
                        huecoLetra[i + numeroDeInterlineado].transform.parent.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                huecoLetra[i + numeroDeInterlineado].text = solucionEnArrayStrings[i + huecoLetraAumentado];
                huecoLetra[i + numeroDeInterlineado].transform.parent.gameObject.SetActive(true);
                huecoLetra[i + numeroDeInterlineado].enabled = false;
            }
        }


        //Las letras que compondran la solución del jugador son las que quedan activas el el huecoLetra.
        huecoLetraDisponible = new Text[fraseSinEspacios.Length];
        int numeroEspacios = 0;
        for (int i = 0; i < huecoLetra.Length; i++)
        {
            if (huecoLetra[i].transform.parent.gameObject.activeSelf == true)
            {
                huecoLetraDisponible[i - numeroEspacios] = huecoLetra[i];
                letraPista[i].text = fraseSinEspacios[i - numeroEspacios].ToString();
            }
            else
            {
                numeroEspacios++;
            }
        }

        // The order matters: ResetPistas hides the hints of this layout, and EntrarAlNivel
        // restores the stored ones only after this method returns.
        ColocarLetrasSueltas(fraseSinEspacios, letrasExtra);
        ColocarHuecosCentrados();
        ResetPistas();
        DetectarSiPrimeroOUltimoDelPack();
        EstrellaEsquinaImagen();
    }

    /// <summary>
    /// Scans back from slot 9 (or 18) to the first active slot and places the marker 60 units to
    /// its right at the same height.
    /// </summary>
    void PonerGuionLinea(int linea)
    {
        objetoGuion[linea].gameObject.SetActive(true);
        if (linea == 0)
        {
            for (int j = 0; j <= 9; j++)
            {
                if (huecoLetra[9 - j].transform.parent.gameObject.activeSelf)
                {
                    objetoGuion[linea].localPosition = new Vector2(huecoLetra[9 - j].transform.parent.GetComponent<RectTransform>().localPosition.x + 60f, huecoLetra[9 - j].transform.parent.GetComponent<RectTransform>().localPosition.y);
                    break;
                }
            }
        }
        else if (linea == 1)
        {
            for (int j = 0; j <= 9; j++)
            {
                if (huecoLetra[18 - j].transform.parent.gameObject.activeSelf)
                {
                    objetoGuion[linea].localPosition = new Vector2(huecoLetra[18 - j].transform.parent.GetComponent<RectTransform>().localPosition.x + 60f, huecoLetra[18 - j].transform.parent.GetComponent<RectTransform>().localPosition.y);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Hides any arrow that would leave the pack: there is none on the left at level 0 and none on
    /// the right at level 29.
    /// </summary>
    void DetectarSiPrimeroOUltimoDelPack()
    {
        if (imagenActual == 0)
        {
            botonImagenIzquierda.SetActive(false);
            botonImagenDerecha.SetActive(true);
        }
        else if (imagenActual == 29)
        {
            botonImagenIzquierda.SetActive(true);
            botonImagenDerecha.SetActive(false);
        }
        else
        {
            botonImagenIzquierda.SetActive(true);
            botonImagenDerecha.SetActive(true);
        }
    }

    /// <summary>
    /// The answer letters followed by filler, cut to the button count, are spread over the buttons
    /// by the random permutation, so every answer letter lands on some button. The answer plus its
    /// 18 filler letters must be at least as long as letrasElegibles, or Substring throws.
    /// </summary>
    void ColocarLetrasSueltas(string fraseSinEspacios, string letrasExtra)
    {
        string letrasTotales = (fraseSinEspacios + letrasExtra).Substring(0, letrasElegibles.Length);
        char[] arrayLetrasTotales = letrasTotales.ToCharArray();
        ActualizarOrdenLetras(letrasTotales);

        for (int i = 0; i < letrasElegibles.Length; i++)
        {
            letrasElegibles[numeroReorganizado[i]].text = arrayLetrasTotales[i].ToString();
        }
    }

    /// <summary>
    /// Handles a tap on a letter button: the letter goes into the first empty slot, the button
    /// hides, and the slot is colored against any hint at that position. When this tap fills the
    /// last slot, the whole answer is checked.
    /// </summary>
    public void PulsaTecla()
    {
        if (!imagenCompletada)
        {
            string letraPulsada = string.Empty;
            bool anadidaAlGrid = true;
            // The first pass finds the first empty slot and counts the filled ones. This flag
            // turns true when all but one slot are filled, such as 4 of 5, which means this tap
            // completes the answer.
            bool primeraVezCheckeo = false;
            int contadorNumeroHuecosActivos = 0;
            int huecoVacioEscogido = -1;

            //Comprobamos quedan huecos por rellenar
            for (int i = 0; i < huecoLetraDisponible.Length; i++)
            {
                if (huecoLetraDisponible[i].enabled == false)
                {
                    anadidaAlGrid = false;
                    if (huecoVacioEscogido == -1)
                    {
                        huecoVacioEscogido = i;
                    }
                }
                else if (huecoLetraDisponible[i].enabled == true)
                {
                    contadorNumeroHuecosActivos++;
                    if (contadorNumeroHuecosActivos >= huecoLetraDisponible.Length - 1)
                    {
                        primeraVezCheckeo = true;
                    }
                }
            }

            //Playear sonido aquí
            if (huecoVacioEscogido != -1)
            {
                // Pitch rises by 0.03 per slot, so slot 5 plays at 1.15.
                SFXClickLetra.pitch = 1f + (0.03f * huecoVacioEscogido);
                SFXClickLetra.Play();
            }

            if (anadidaAlGrid == false)
            {
                // The tapped button is the selected UI object, and its first child Text holds the
                // letter.
                letraPulsada = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.transform.GetChild(0).GetComponent<Text>().text;
                UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.SetActive(false);
            }
            else
            {
                // With no empty slot nothing is placed, and this pass leaves anadidaAlGrid true so
                // no check runs.
                for (int i = 0; i < huecoLetraDisponible.Length; i++)
                {
                    if (huecoLetraDisponible[i].enabled == false)
                    {
                        anadidaAlGrid = false;
                    }
                }
            }

            for (int i = 0; i < huecoLetraDisponible.Length; i++)
            {
                if (huecoLetraDisponible[i].enabled == false)
                {
                    huecoLetraDisponible[i].enabled = true;
                    huecoLetraDisponible[i].text = letraPulsada;
                    //ponerColorAHuecoLetra
                    Text[] huecoLetraSinEspacios = new Text[fraseSinEspacios.Length];

                    // Rebuilds the slot-to-hint map so the slot just filled can be compared with
                    // its hint. The slot turns green when it matches a revealed hint, red when it
                    // does not, and grey when that hint is hidden.
                    int numeroEspacios = 0;
                    for (int j = 0; j < huecoLetra.Length; j++)
                    {
                        if (huecoLetra[j].transform.parent.gameObject.activeSelf == true)
                        {
                            huecoLetraSinEspacios[j - numeroEspacios] = letraPista[j];
                        }
                        else
                        {
                            numeroEspacios++;
                        }
                    }
                    if (huecoLetraSinEspacios[i].enabled == true)
                    {
                        if (fraseSinEspacios[i].ToString() == letraPulsada)
                        {
                            huecoLetraDisponible[i].color = colorVerde;
                        }
                        else
                        {
                            huecoLetraDisponible[i].color = colorRojo;
                        }
                    }
                    else
                    {
                        huecoLetraDisponible[i].color = colorGris;
                    }
                    break;
                }
            }

            //Check para confirmar que ha acabado
            if (anadidaAlGrid == false && primeraVezCheckeo == true)
            {
                CheckearSolucion();
            }
        }
    }
    /// <summary>
    /// Joins the text of the active slots in order and compares it with fraseSinEspacios. A first
    /// solve adds a star, may add a hint and open the rate prompt, saves the star and moves on. A
    /// repeat solve only moves on, and a wrong answer flashes red.
    /// </summary>
    public void CheckearSolucion()
    {
        solucionJugador = string.Empty;
        for (int i = 0; i < huecoLetra.Length; i++)
        {
            if (huecoLetra[i].transform.parent.gameObject.activeSelf == true)
            {
                solucionJugador += huecoLetra[i].text;
            }
        }

        if (solucionJugador == fraseSinEspacios)
        {
            // Clears the level's stored hints once it is solved.
            pistasRecienUsadas[packActual, imagenActual] = string.Empty;
            imagenCompletada = true;
            SFXComplete.Play();

            if (savesEstrellasGrid[packActual, imagenActual] == 0)
            {
                cantidadEstrellasTotales++;
                nivelesSuperadosEnEstaSesion++;
                // Every third star in the total adds a hint, at 3, 6, 9 and so on.
                // cantidadEstrellasTotales was counted from the grid when the pack list opened.
                if (cantidadEstrellasTotales % 3 == 0)
                {
                    cantidadPistasRestantes++;
                    AnimacionSumarPistaAlContador();
                }


                fotosAcertadasEnEstaSesion++;
                // After 12 first-time solves in a session the rate prompt opens, unless it was
                // already shown within the last five days.
                if (fotosAcertadasEnEstaSesion >= 12 && !avisoPedirRateYaMostrado)
                {
                    OpenPedirRate();
                }

                animEstrella.gameObject.SetActive(true);
                animEstrella.SetBool("animEstrellaCompleto", true);
                Invoke("DesactivarAnim", 2f);

                // Saves the star under the sprite name, the same key CargarTodasLasEstrellas
                // reads.
                PlayerPrefs.SetInt(imagenesPacks[packActual, imagenActual].name, 1);
                savesEstrellasGrid[packActual, imagenActual] = 1;
                CheckForPackCompleted();
                estrellasNiveles[imagenActual].SetActive(true);
                EstrellaEsquinaImagen();
                CheckearEstrellas();
                // The last star of the game ends the game after one second. Otherwise the next
                // unsolved level opens after 1.75 seconds, unless a tap cancels it in Update.
                if (cantidadEstrellasTotales == maximoEstrellasTotales)
                {
                    Invoke("FinDeJuego", 1);
                }
                else
                {
                    Invoke("AutoPasarNivel", 1.75f);
                }

            }
            else
            {
                Invoke("AutoPasarNivel", 1.75f);
            }

            StartCoroutine(PonerLetrasEnVerde());
        }
        else
        {
            SFXWrong.Play();
            StartCoroutine(PonerLetrasEnRojo());
        }
    }

    void DesactivarAnim()
    {
        animEstrella.SetBool("animEstrellaCompleto", false);
    }

    /// <summary>
    /// ActualizarPistasRestantes clamps, saves and shows the new count before the counter animation
    /// runs.
    /// </summary>
    void AnimacionSumarPistaAlContador()
    {
        ActualizarPistasRestantes();
        animPistaContador.Play("AnimSumarPistaContador");
    }

    IEnumerator PonerLetrasEnVerde()
    {
        // Another level loaded meanwhile has slots of its own: the animation ends there.
        Text[] huecosResueltos = huecoLetraDisponible;
        for (int i = 0; i < huecosResueltos.Length && huecosResueltos == huecoLetraDisponible; i++)
        {
            huecoLetraDisponible[i].transform.localScale = Vector3.one * 1.2f;
            huecoLetraDisponible[i].transform.parent.transform.rotation = Quaternion.Euler(Vector3.back * 10f);

            huecoLetraDisponible[i].color = colorVerde;
            // Hides the hint markers so only the solved letters show.
            letraPista[i].enabled = false;
            yield return new WaitForSeconds(0.03f);
            huecosResueltos[i].transform.localScale = Vector3.one * 1f;
            huecosResueltos[i].transform.parent.transform.rotation = Quaternion.Euler(Vector3.zero);
        }

        PonerAnuncioCorto();
        yield return null;
    }

    /// <summary>
    /// Each slot pops and turns red 30 ms after the previous one, and letrasRojasPorFallar turns on
    /// only after the whole row is red.
    /// </summary>
    IEnumerator PonerLetrasEnRojo()
    {
        for (int i = 0; i < huecoLetraDisponible.Length; i++)
        {
            huecoLetraDisponible[i].transform.localScale = Vector3.one * 1.2f;
            huecoLetraDisponible[i].transform.parent.transform.rotation = Quaternion.Euler(Vector3.back * 10f);

            yield return new WaitForSeconds(0.03f);
            huecoLetraDisponible[i].color = colorRojo;
            huecoLetraDisponible[i].transform.localScale = Vector3.one;
            huecoLetraDisponible[i].transform.parent.transform.rotation = Quaternion.Euler(Vector3.zero);
        }

        PonerAnuncioCorto();
        letrasRojasPorFallar = true;
    }

    /// <summary>
    /// Colors each slot green where a revealed hint matches its letter, red where it does not, and
    /// grey where the hint is hidden.
    /// </summary>
    void RecolocarBienLosColores()
    {
        for (int i = 0; i < huecoLetra.Length; i++)
        {
            if (letraPista[i].enabled == true)
            {
                if (letraPista[i].text == huecoLetra[i].text)
                {
                    huecoLetra[i].color = colorVerde;
                }
                else
                {
                    huecoLetra[i].color = colorRojo;
                }
            }
            else
            {
                huecoLetra[i].color = colorGris;
            }
        }
    }

    void QuitarLetrasEnRojo()
    {
        RecolocarBienLosColores();
        letrasRojasPorFallar = false;
    }
    /// <summary>
    /// Handles a tap on a filled slot, whose second child Text holds the letter. The first hidden
    /// button with the same letter is shown again and the slot is emptied; with duplicate letters,
    /// any such button serves. A slot whose letter matches no hidden button stays filled.
    /// </summary>
    public void DevolverLetra()
    {
        if (!imagenCompletada)
        {
            SFXBorrar.Play();
            string letraPulsada = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.transform.GetChild(1).GetComponent<Text>().text;
            for (int i = 0; i < letrasElegibles.Length; i++)
            {
                if (letrasElegibles[i].text == letraPulsada && !letrasElegibles[i].gameObject.transform.parent.gameObject.activeSelf)
                {
                    letrasElegibles[i].gameObject.transform.parent.gameObject.SetActive(true);
                    UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.transform.GetChild(1).GetComponent<Text>().text = string.Empty;
                    UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.transform.GetChild(1).GetComponent<Text>().enabled = false;
                    break;
                }
            }
            // After a wrong answer, the first removal replaces the all-red slots with the per-hint
            // colors.
            if (letrasRojasPorFallar)
            {
                QuitarLetrasEnRojo();
            }
        }
    }
    /// <summary>
    /// Hides every hint of the new layout; CargarPistasUsadas then turns back on the ones stored
    /// for this level.
    /// </summary>
    void ResetPistas()
    {
        for (int i = 0; i < huecoLetra.Length; i++)
        {
            if (huecoLetra[i].transform.parent.gameObject.activeSelf)
            {
                letraPista[i].enabled = false;
            }
        }
    }
    /// <summary>
    /// Builds a random permutation of 0 to n - 1: the first entry is drawn freely and RepetirRandom
    /// fills each entry after it.
    /// </summary>
    void ActualizarOrdenLetras(string letrasTotales)
    {
        numeroReorganizado = new int[letrasTotales.Length];
        for (int i = letrasTotales.Length, j = 0; j < i; j++)
        {
            //Despues de cortarle las letras restantes al letrasExtra tenemos el mismo numero de casillas que de letras. 

            //En los letrasElegibles queremos que el grid muestre las letras de forma aleatoria y que no se repitan
            //Creamos una lista de números correspondientes a la orden de letras
            if (j == 0)
            {
                numerosIniciales = UnityEngine.Random.Range(0, i);
                numeroReorganizado[j] = numerosIniciales;
            }
            else
            {
                RepetirRandom(letrasTotales, j);
            }
        }
    }

    /// <summary>
    /// Draws a candidate and checks it against every earlier entry. On a clash the candidate drops
    /// by one, wrapping from 0 to n - 1, and the scan restarts by setting i to -1. With n = 4 and
    /// entries [2, 0], a draw of 2 clashes, becomes 1, passes the scan and is stored. The loop
    /// always ends because fewer than n values are taken.
    /// </summary>
    void RepetirRandom(string letrasTotales, int huecoModificandose)
    {
        int longitudLetrasTotales = letrasTotales.Length;
        int potencialNumero = UnityEngine.Random.Range(0, longitudLetrasTotales);
        for (int i = 0; i < huecoModificandose; i++)
        {
            if (potencialNumero == numeroReorganizado[i])
            {
                potencialNumero--;
                if (potencialNumero < 0)
                {
                    potencialNumero = longitudLetrasTotales - 1;
                }
                i = -1;
            }
            else
            {
                if (i == huecoModificandose - 1)
                {
                    numeroReorganizado[huecoModificandose] = potencialNumero;
                    break;
                }
                else
                {
                    continue;
                }
            }
        }
    }

    /// <summary>
    /// For each row, counts the hidden slots at its right end by scanning back from slots 8, 17 and
    /// 26, and moves the row's container 40 units right per hidden slot. A row with letters in
    /// slots 0 to 4 has four hidden slots and moves 160; a fully empty row stays at 0.
    /// </summary>
    void ColocarHuecosCentrados()
    {
        int numeroEspacios = 0;
        for (int i = 0; i < 9; i++)
        {
            if (huecoLetra[8 - i].transform.parent.gameObject.activeSelf == true)
            {
                numeroEspacios = i;
                break;
            }
        }
        huecoLetra[0].transform.parent.transform.parent.transform.localPosition = new Vector3(numeroEspacios * 40, huecoLetra[0].transform.parent.transform.parent.transform.localPosition.y, 0);

        numeroEspacios = 0;
        for (int i = 0; i < 9; i++)
        {
            if (huecoLetra[17 - i].transform.parent.gameObject.activeSelf == true)
            {
                numeroEspacios = i;
                break;
            }
        }
        huecoLetra[9].transform.parent.transform.parent.transform.localPosition = new Vector3(numeroEspacios * 40, huecoLetra[9].transform.parent.transform.parent.transform.localPosition.y, 0);

        numeroEspacios = 0;
        for (int i = 0; i < 9; i++)
        {
            if (huecoLetra[26 - i].transform.parent.gameObject.activeSelf == true)
            {
                numeroEspacios = i;
                break;
            }
        }
        huecoLetra[18].transform.parent.transform.parent.transform.localPosition = new Vector3(numeroEspacios * 40, huecoLetra[18].transform.parent.transform.parent.transform.localPosition.y, 0);
    }
    void EstrellaEsquinaImagen()
    {
        if (savesEstrellasGrid[packActual, imagenActual] == 1)
        {
            estrellaEsquinaImagen.SetActive(true);
        }
        else
        {
            estrellaEsquinaImagen.SetActive(false);
        }
    }


    /// <summary>
    /// Clamps the count to 0–999, saves it and shows it. Only a change that leaves 0 on screen,
    /// such as from 1 to 0, asks CheckForAds to switch the bulb to ad mode.
    /// </summary>
    void ActualizarPistasRestantes()
    {
        string textoPistasRestantesAntes = textoPistasRestantes.text;
        cantidadPistasRestantes = Mathf.Clamp(cantidadPistasRestantes, 0, 999);
        PlayerPrefs.SetInt("cantidadPistasRestantes", cantidadPistasRestantes);
        textoPistasRestantes.text = cantidadPistasRestantes.ToString();
        string textoPistasRestantesDespues = textoPistasRestantes.text;

        // Cuando no quedan pistas, comprobamos si hay anuncio disponible
        if (cantidadPistasRestantes == 0 && textoPistasRestantesAntes != textoPistasRestantesDespues)
        {
            CheckForAds();
        }
    }

    /// <summary>
    /// Opens the next unsolved level after the current one, wrapping past 29 to 0; from 27, with 28
    /// solved and 29 open, it goes to 29. With every level solved it stays put. The swipe goes
    /// right when the target is later, which keeps the neighbor index used by
    /// SwipeCambioImagenGrande inside the pack.
    /// </summary>
    void AutoPasarNivel()
    {
        int imagenAnterior = imagenActual;
        for (int i = 0; i < botonesNiveles.Length; i++)
        {
            int target = (int)Mathf.Repeat(imagenActual + 1 + i, 30);
            if (savesEstrellasGrid[packActual, target] == 0)
            {
                EntrarAlNivel(target);
                SwipeCambioImagenGrande(target > imagenAnterior);
                break;
            }
        }
    }

    public void BotonImagenIzquierda()
    {
        if (imagenActual > 0)
        {
            EntrarAlNivel(imagenActual - 1);
        }
    }

    public void BotonImagenDerecha()
    {
        if (imagenActual < 29)
        {
            EntrarAlNivel(imagenActual + 1);
        }
    }

    /// <summary>
    /// Solved levels show the real title and description, and unsolved ones a base title with pack
    /// and level numbers; pack index 2 and level index 7 give "3x08".
    /// </summary>
    public void ZoomInImage()
    {
        SFXClick.Play();
        imagenZoom.sprite = packSpritesActuales[imagenActual];
        imagenZoom.transform.parent.gameObject.SetActive(true);
        if (savesEstrellasGrid[packActual, imagenActual] == 1)
        {
            descripcionTituloText.text = gameContainer.gameList[keyRespuesta].GetTitle();
            descripcionText.text = gameContainer.gameList[keyRespuesta].GetDescription();
            MostrarDescripcion();
        }
        else
        {
            descripcionTituloText.text = gameData.descripcionTituloBase + (packActual + 1) + "x" + (imagenActual + 1).ToString("D2");
            MostrarDescripcion();
        }
    }
    /// <summary>
    /// The description shows when the level is solved or its ad was watched. Otherwise an ad button
    /// shows if a video is ready, and a fixed text if not.
    /// </summary>
    void MostrarDescripcion()
    {
        if (descripcionRecienUsada[packActual, imagenActual] || savesEstrellasGrid[packActual, imagenActual] == 1)
        {
            descripcionText.text = gameContainer.gameList[keyRespuesta].GetDescription();
            descripcionText.enabled = true;
            botonPistaDescripcion.SetActive(false);
        }
        else if (AdMobManager.Instance.IsRewardedVideLoaded())
        {
            descripcionText.enabled = false;
            botonPistaDescripcion.SetActive(true);
        }
        else
        {
            descripcionText.text = gameData.descripcionTextoBase;
            descripcionText.enabled = true;
            botonPistaDescripcion.SetActive(false);
        }
    }

    /// <summary>
    /// The second callback passed to ShowVideoAd grants the reward by unlocking this level's
    /// description. The ad buttons hide at once, and a new video is requested five seconds later.
    /// </summary>
    public void VerAnuncioPistaDescripcion()
    {
        AdMobManager.Instance.ShowVideoAd(() => { Debug.Log("Ad closed"); }, () =>
        {
            Debug.Log("Ad shown");
            adsWatchedInThisSesion++;
            analiticas.RewardMostrarDescripcion();
            descripcionRecienUsada[packActual, imagenActual] = true;
            MostrarDescripcion();
            PosponerInterTrasRewarded();
        });
        DisableAds();
        Invoke("RecargarAnuncioTras5Seg", 5f);
    }
    public void ZoomOutImage()
    {
        SFXClick.Play();
        imagenZoom.transform.parent.gameObject.SetActive(false);
    }

    public void AbrirOpcionesIdioma()
    {
        SFXClick.Play();
        panelIdioma.SetActive(true);
    }

    public void CerrarOpcionesIdioma()
    {
        SFXClick.Play();
        panelIdioma.SetActive(false);
    }
    /// <summary>
    /// Spends a hint to reveal one random unrevealed letter, or opens the add-hint popup when no
    /// hints are left. It then saves the hint pattern and recolors the slots. Nothing is spent when
    /// every letter is already revealed.
    /// </summary>
    public void BotonPista()
    {
        if (!imagenCompletada)
        {
            Text[] huecoLetraSinEspacios = new Text[fraseSinEspacios.Length];
            int numeroEspacios = 0;
            bool quedanPistasPorResolver = false;

            for (int i = 0; i < huecoLetra.Length; i++)
            {
                if (huecoLetra[i].transform.parent.gameObject.activeSelf == true)
                {
                    huecoLetraSinEspacios[i - numeroEspacios] = letraPista[i];
                    if (!huecoLetraSinEspacios[i - numeroEspacios].enabled)
                    {
                        quedanPistasPorResolver = true;
                    }
                }
                else
                {
                    numeroEspacios++;
                }
            }

            if (quedanPistasPorResolver)
            {
                if (cantidadPistasRestantes > 0)
                {
                    cantidadPistasRestantes--;
                    ActualizarPistasRestantes();

                    bool primeroActivo = false;
                    // Starts at a random letter and steps forward, wrapping to 0, until it finds a
                    // hidden hint. With five letters, starting at 3 with letters 3 and 4 revealed,
                    // it stops at 0. The loop ends because at least one hint is hidden.
                    int posicionPista = UnityEngine.Random.Range(0, huecoLetraSinEspacios.Length);

                    while (primeroActivo == false)
                    {
                        if (huecoLetraSinEspacios[posicionPista].enabled == false)
                        {
                            huecoLetraSinEspacios[posicionPista].enabled = true;
                            primeroActivo = true;
                            SFXPista.Play();
                        }
                        else
                        {
                            posicionPista++;

                            if (posicionPista >= huecoLetraSinEspacios.Length)
                            {
                                posicionPista = 0;
                            }
                        }
                    }
                }
                else
                {
                    BotonAbrirAddPistaPopUp();
                }
            }

            // Writes one '1' or '0' per slot that shows a letter, in slot order, which
            // CargarPistasUsadas reads back.
            pistasRecienUsadas[packActual, imagenActual] = string.Empty;
            for (int i = 0; i < huecoLetra.Length; i++)
            {
                if (letraPista[i].transform.parent.gameObject.activeSelf && letraPista[i].text != " " && letraPista[i].text != string.Empty && letraPista[i].text != "-")
                {
                    pistasRecienUsadas[packActual, imagenActual] += letraPista[i].enabled ? "1" : "0";
                }
            }


            for (int i = 0; i < huecoLetra.Length; i++)
            {
                if (letraPista[i].enabled == true)
                {
                    if (letraPista[i].text == huecoLetra[i].text)
                    {
                        huecoLetra[i].color = colorVerde;
                    }
                    else
                    {
                        huecoLetra[i].color = colorRojo;
                    }
                }
                else
                {
                    huecoLetra[i].color = colorGris;
                }
            }
        }
    }

    /// <summary>
    /// Grants five hints through SumarPistasAnuncio when the reward callback runs.
    /// </summary>
    public void BotonAddPista()
    {
        AdMobManager.Instance.ShowVideoAd(() => { Debug.Log("Ad closed"); }, () =>
        {
            Debug.Log("Ad shown");
            adsWatchedInThisSesion++;
            analiticas.RewardSumarPistas();
            StartCoroutine("SumarPistasAnuncio", 5);
            PosponerInterTrasRewarded();
        });
        DisableAds();
        Invoke("RecargarAnuncioTras5Seg", 5f);
    }

    /// <summary>
    /// Opens the popup only when a video can be shown.
    /// </summary>
    void BotonAbrirAddPistaPopUp()
    {
        if (AdMobManager.Instance.IsRewardedVideLoaded())
        {
            panelAddPista.SetActive(true);
            SFXClick.Play();
        }
    }
    public void BotonAddPistaPopUp()
    {
        AdMobManager.Instance.ShowVideoAd(() => { Debug.Log("Ad closed"); }, () =>
        {
            Debug.Log("Ad shown");
            adsWatchedInThisSesion++;
            analiticas.RewardSumarPistas();
            StartCoroutine("SumarPistasAnuncio", 5);
            PosponerInterTrasRewarded();
        });
        DisableAds();
        BotonCerrarAddPistaPopUp();
        Invoke("RecargarAnuncioTras5Seg", 5f);
    }

    public void BotonCerrarAddPistaPopUp()
    {
        SFXClick.Play();
        panelAddPista.SetActive(false);
    }
    /// <summary>
    /// Waits out the shown video before loading a new one; the callback refreshes the buttons when
    /// the new video arrives.
    /// </summary>
    void RecargarAnuncioTras5Seg()
    {
        AdMobManager.Instance.LoadVideo();
        AdMobManager.Instance.SetOnRewardLoaded(() => { CheckForAds(); });
    }
    /// <summary>
    /// After half a second the new total is clamped to 0–999 and saved at once. The counter then
    /// climbs one step at a time, each step pulsing the font through 90, 86, 82, 78 and 74 over
    /// five waits of 15 ms before returning to 70 at the end. The bulb refresh at the end treats
    /// any positive count as usable.
    /// </summary>
    IEnumerator SumarPistasAnuncio(int cantidadPistasASumar)
    {
        yield return new WaitForSeconds(0.5f);
        int pistasAntiguasTemp = cantidadPistasRestantes;
        cantidadPistasRestantes = Mathf.Clamp(cantidadPistasRestantes + cantidadPistasASumar, 0, 999);
        int pistasDestino = cantidadPistasRestantes;
        PlayerPrefs.SetInt("cantidadPistasRestantes", pistasDestino);

        while (pistasAntiguasTemp < pistasDestino)
        {
            pistasAntiguasTemp++;

            textoPistasRestantes.text = pistasAntiguasTemp.ToString();
            SFXPista.Play();
            for (int i = 0; i < 5; i++)
            {
                if (i > 20 && pistasAntiguasTemp != pistasDestino)
                {
                    break;
                }
                textoPistasRestantes.fontSize = 70 + (20 - i * 4);
                yield return new WaitForSeconds(0.015f);
            }
        }

        textoPistasRestantes.fontSize = 70;
        ActualizarBotonPista(false);
        yield return null;
    }

    /// <summary>
    /// The rewarded video gives 10 hints, and CloseRewardPistasX4, called right away, gives 5 more
    /// and marks today's bonus as shown.
    /// </summary>
    public void RewardPistasX4()
    {
        AdMobManager.Instance.ShowVideoAd(() => { Debug.Log("Ad closed"); }, () =>
        {
            Debug.Log("Ad shown");
            adsWatchedInThisSesion++;
            analiticas.RewardBonusDiario();
            StartCoroutine("SumarPistasAnuncio", 10);
            PosponerInterTrasRewarded();
        });
        DisableAds();
        CloseRewardPistasX4();
        Invoke("RecargarAnuncioTras5Seg", 5f);
    }

    void OpenRewardPistasX4()
    {
        if (AdMobManager.Instance.IsRewardedVideLoaded())
        {
            panelRewardX4.SetActive(true);
        }
    }

    /// <summary>
    /// Declining or closing still gives 5 hints and marks the daily bonus as offered; from the
    /// title it moves on to the pack list.
    /// </summary>
    public void CloseRewardPistasX4()
    {
        analiticas.HaVistoBonusDiario();
        StartCoroutine("SumarPistasAnuncio", 5);
        PlayerPrefs.SetInt("avisoRewardYaMostrado", 1);
        avisoRewardYaMostrado = true;
        panelRewardX4.SetActive(false);
        if (posicionPanelGeneral == "MenuInicial") { EntrarALosPacks(); }
        SFXClick.Play();
    }

    /// <summary>
    /// Opens the pack bonus when every level of the current pack is solved, except when the whole
    /// game is done.
    /// </summary>
    void CheckForPackCompleted()
    {
        bool packCompletado = true;

        if (cantidadEstrellasTotales < maximoEstrellasTotales)
        {

            for (int i = 0; i < 30; i++)
            {
                if (savesEstrellasGrid[packActual, i] == 0)
                {
                    packCompletado = false;
                    break;
                }
            }

            if (packCompletado == true)
            {
                OpenRewardPistasX2();
            }
        }
    }

    /// <summary>
    /// Same flow for the pack bonus: 10 hints from the video and 10 from CloseRewardPistasX2.
    /// </summary>
    public void RewardPistasX2()
    {
        AdMobManager.Instance.ShowVideoAd(() => { Debug.Log("Ad closed"); }, () =>
        {
            Debug.Log("Ad shown");
            adsWatchedInThisSesion++;
            analiticas.RewardBonusPackCompleto();
            StartCoroutine("SumarPistasAnuncio", 10);
            PosponerInterTrasRewarded();
        });
        DisableAds();
        CloseRewardPistasX2();
        Invoke("RecargarAnuncioTras5Seg", 5f);
    }

    void OpenRewardPistasX2()
    {
        if (AdMobManager.Instance.IsRewardedVideLoaded())
        {
            panelRewardX2.SetActive(true);
        }
    }

    /// <summary>
    /// Shows element 4 of panelGeneral so the counter is visible during the count-up, then hides it
    /// after 3.5 seconds if the player is still on the title.
    /// </summary>
    public void RegalarPistas(int pistasRegaladas)
    {
        panelGeneral[4].gameObject.SetActive(true);
        StartCoroutine("SumarPistasAnuncio", pistasRegaladas);
        Invoke("DesactivarCuadradoSuperiorAlInicioTrasRecibirBonus", 3.5f);
    }

    void DesactivarCuadradoSuperiorAlInicioTrasRecibirBonus()
    {
        if (posicionPanelGeneral == "MenuInicial")
        {
            panelGeneral[4].gameObject.SetActive(false);
        }
    }

    public void CloseRewardPistasX2()
    {
        analiticas.HaVistoBonusPackCompleto();
        StartCoroutine("SumarPistasAnuncio", 10);
        panelRewardX2.SetActive(false);
        SFXClick.Play();
    }

    void OpenPedirRate()
    {
        panelPedirRate.SetActive(true);
    }

    /// <summary>
    /// Opening linkTienda adds 180 seconds to the interstitial clock before ClosePedirRate removes
    /// 300.
    /// </summary>
    public void PedirRate()
    {
        analiticas.RateClickeado();
        Application.OpenURL(linkTienda);
        tiempoUltimoAnuncio += 180f;
        ClosePedirRate();
    }

    /// <summary>
    /// Records the day of the year for the five-day re-arm and takes back the 300 seconds added
    /// while the prompt was pending.
    /// </summary>
    public void ClosePedirRate()
    {
        analiticas.RateMostrado();
        PlayerPrefs.SetInt("avisoPedirRateYaMostrado", 1);
        PlayerPrefs.SetInt("ultimoDiaPedidoRate", System.DateTime.Now.DayOfYear);
        tiempoUltimoAnuncio -= 300f;
        avisoPedirRateYaMostrado = true;
        panelPedirRate.SetActive(false);
        SFXClick.Play();
    }

    /// <summary>
    /// Shows the current and reduced threshold, such as "40 &gt; 35", and remembers the pack;
    /// nothing opens without a ready video.
    /// </summary>
    void OpenUnlockPackHelp(int packNumber)
    {
        if (AdMobManager.Instance.IsRewardedVideLoaded())
        {
            lastPackClickedToReduceCost = packNumber;
            packStarReductionText.text = estrellasNecesariasPorPack[packNumber] + " > " + (estrellasNecesariasPorPack[packNumber] - 5);
            panelUnlockPackHelp.SetActive(true);
        }
    }

    /// <summary>
    /// The reward lowers the pack's threshold by 5 and saves it, then reruns the bar and lock
    /// passes so the pack may open right away.
    /// </summary>
    public void ReducePackCost()
    {
        AdMobManager.Instance.ShowVideoAd(() => { Debug.Log("Ad closed"); }, () =>
        {
            Debug.Log("Ad shown");
            adsWatchedInThisSesion++;
            analiticas.RewardRebajarNivel();
            estrellasNecesariasPorPack[lastPackClickedToReduceCost] -= 5;
            PlayerPrefs.SetInt("estrellasNecesariasPorPack" + lastPackClickedToReduceCost, estrellasNecesariasPorPack[lastPackClickedToReduceCost]);
            estrellasNecesariasPorPackText[lastPackClickedToReduceCost].text = estrellasNecesariasPorPack[lastPackClickedToReduceCost].ToString();
            BarrasProgresoPacks();
            DesbloquearNuevosPacks();
            PosponerInterTrasRewarded();
        });
        DisableAds();
        CloseUnlockPackHelp();
        Invoke("RecargarAnuncioTras5Seg", 5f);
    }

    public void CloseUnlockPackHelp()
    {
        panelUnlockPackHelp.SetActive(false);
        SFXClick.Play();
    }
    public void BotonBorrarLetras()
    {
        if (!imagenCompletada)
        {
            StartCoroutine("RutinaBorrarTodo");
        }
    }
    /// <summary>
    /// Walks back from the last slot: every letter button is shown again, and each filled slot is
    /// emptied with its own sound, 50 ms apart.
    /// </summary>
    IEnumerator RutinaBorrarTodo()
    {
        for (int i = huecoLetra.Length - 1; i >= 0; i--)
        {
            if (i < letrasElegibles.Length)
            {
                letrasElegibles[i].gameObject.transform.parent.gameObject.SetActive(true);
            }
            if (i < huecoLetraDisponible.Length)
            {
                if (huecoLetraDisponible[i].enabled)
                {
                    SFXBorrar.Play();
                    huecoLetraDisponible[i].text = string.Empty;
                    huecoLetraDisponible[i].enabled = false;
                    yield return new WaitForSeconds(0.05f);
                }
            }
        }
        yield return null;
    }
    /// <summary>
    /// The share text is gameData's message followed by linkTienda, handed to ShareImageCanvas.
    /// </summary>
    public void BotonShare()
    {
        SFXPista.Play();
        string sharetext = gameData.mensajeParaCompartir + linkTienda;
        Debug.Log(sharetext);
        gameObject.GetComponent<ShareImageCanvas>().ButtonShare(sharetext);
    }
    public void BotonRate()
    {
        SFXPista.Play();
        Application.OpenURL(linkTienda);
        analiticas.RateBotoncito();
    }

    /// <summary>
    /// Shows an interstitial when more than tiempoEntreAnuncios seconds have passed since
    /// tiempoUltimoAnuncio. With the default 420 and the 300-second rate offset, the first one can
    /// appear after 720 seconds. The shown interstitial is destroyed 60 seconds later and reloaded
    /// 10 seconds after that.
    /// </summary>
    void PonerAnuncioCorto()
    {
        tiempoJugando = Time.time;

        if (tiempoJugando - tiempoUltimoAnuncio > tiempoEntreAnuncios)
        {
            tiempoUltimoAnuncio = Time.time;

            AdMobManager.Instance.ShowInter();
            Invoke("DestroyInter", 60f);
        }
    }

    /// <summary>
    /// Within 90 seconds of the next interstitial being due, a rewarded video pushes it 120 seconds
    /// later. With the last one at 100 and now at 450, the elapsed 350 is over 330, so the
    /// reference becomes 220 and the next one is due after 640.
    /// </summary>
    void PosponerInterTrasRewarded()
    {
        tiempoJugando = Time.time;
        if (tiempoJugando - tiempoUltimoAnuncio > tiempoEntreAnuncios - 90f)
        {
            tiempoUltimoAnuncio += 120f;
        }
    }
    void DestroyInter()
    {
        AdMobManager.Instance.DestroyInter();
        Invoke("ReloadInter", 10f);
    }
    void ReloadInter()
    {
        AdMobManager.Instance.LoadInter();
    }

    public void FinDeJuego()
    {
        EntrarAlTitulo();
        EntrarAHighscores();
    }
    /// <summary>
    /// Publishes the score only when every star is won, no earlier publication is recorded, and the
    /// nickname is neither empty nor a single space; the branches below only log which condition
    /// failed. The scores panel then shows either the nickname prompt or the player's time.
    /// </summary>
    public void EntrarAHighscores()
    {
        SFXClick.Play();
        highscoresDisplay.ActivamosPuntuacionesPorBoton();

        if (cantidadEstrellasTotales == maximoEstrellasTotales && PlayerPrefs.GetInt("HighscorePublicada") == 0 && PlayerPrefs.GetString("Nickname") != string.Empty && PlayerPrefs.GetString("Nickname") != " ")
        {
            Debug.Log("PUBLICAMOS PUNTUACION");
            PublicarPuntos();
        }
        else if (cantidadEstrellasTotales < maximoEstrellasTotales)
        {
            Debug.Log("No publica porque faltan estrellas");
        }
        else if (PlayerPrefs.GetInt("HighscorePublicada") == 1)
        {
            Debug.Log("No publica porque ya publico");
        }
        else if (PlayerPrefs.GetString("Nickname") == string.Empty)
        {
            Debug.Log("No publica porque el nombre vacio");
        }
        else if (PlayerPrefs.GetString("Nickname") == " ")
        {
            Debug.Log("No publica porque el nombre con espacio");
        }

        panelScores.SetActive(true);

        string Nickname = PlayerPrefs.GetString("Nickname");
        if (Nickname == " " || Nickname == string.Empty)
        {
            pantallaAvisoNick1.SetActive(true);
            pantallaAvisoNick2.SetActive(false);
            pantallaScores.SetActive(false);
        }
        else
        {
            pantallaAvisoNick1.SetActive(false);
            pantallaAvisoNick2.SetActive(false);
            pantallaScores.SetActive(true);
            // Below 60 the count shows with "m"; from 60 up it is split by 60, so 135 gives
            // "2:15h".
            if (tiempoTotal < 60)
            {
                tuPuntuacion.text = gameData.stringYourTime + tiempoTotal.ToString() + " m";
            }
            else
            {
                tuPuntuacion.text = gameData.stringYourTime + (Mathf.FloorToInt(tiempoTotal / 60)).ToString() + ":" + (tiempoTotal - (Mathf.FloorToInt(tiempoTotal / 60) * 60)).ToString("D2") + "h";
            }
        }
    }

    /// <summary>
    /// An empty or single-space nickname disables the accept button and puts a hint text in the
    /// input box.
    /// </summary>
    public void DetectarSiYaPusoNick()
    {
        string TextoNick = textoNick.text;

        if (TextoNick == " " || TextoNick == string.Empty)
        {
            botonAceptarNick1.interactable = false;
            cajetinNick.text = "Max. 15 letters...";
        }
        else
        {
            botonAceptarNick1.interactable = true;
        }
    }
    public void GuardarNick()
    {
        PlayerPrefs.SetString("Nickname", textoNick.text);
        DetectarSiYaPusoNick();
        EntrarAHighscores();
    }
    /// <summary>
    /// 0 closes the scores panel, 1 shows the nickname prompt, 2 shows the confirmation with the
    /// typed name put in place of "*1", and 3 shows the scores.
    /// </summary>
    public void PasarVentanaNick(int numeroNuevaVentana)
    {
        if (numeroNuevaVentana == 0)
        {
            SFXClick.Play();
            pantallaAvisoNick1.SetActive(false);
            pantallaAvisoNick2.SetActive(false);
            pantallaScores.SetActive(false);
            panelScores.SetActive(false);
        }
        else if (numeroNuevaVentana == 1)
        {
            SFXClick.Play();
            pantallaAvisoNick1.SetActive(true);
            pantallaAvisoNick2.SetActive(false);
            pantallaScores.SetActive(false);
        }
        else if (numeroNuevaVentana == 2)
        {
            SFXClick.Play();
            pantallaAvisoNick1.SetActive(false);
            pantallaAvisoNick2.SetActive(true);
            pantallaScores.SetActive(false);
            parrafadaNick1.text = gameData.youHaveChoosenX.Replace("*1", textoNick.text);
            parrafadaNick2.text = gameData.didIMisspellYouName.Replace("*1", textoNick.text);
        }
        else if (numeroNuevaVentana == 3)
        {
            EntrarAHighscores();
            pantallaAvisoNick1.SetActive(false);
            pantallaAvisoNick2.SetActive(false);
            pantallaScores.SetActive(true);
        }
    }
    /// <summary>
    /// Lower totals rank higher: 250 gives 99750.
    /// </summary>
    void PublicarPuntos()
    {
        string Nickname = PlayerPrefs.GetString("Nickname");
        HighScores.AddNewHighscore(Nickname, 100000 - tiempoTotal);
    }
    /// <summary>
    /// Saved on every tick so the count survives a restart.
    /// </summary>
    void ContadorTiempoTotal()
    {
        tiempoTotal++;
        PlayerPrefs.SetInt("tiempoTotal", tiempoTotal);
    }
    public void SendEmailPopUp()
    {
        SFXClick.Play();
        sendEmailPopUp.SetActive(true);
    }
    public void CloseSendEmailPopUp()
    {
        SFXClick.Play();
        sendEmailPopUp.SetActive(false);
    }

    /// <summary>
    /// The subject carries the app version, the pack index as stored (counting from 0) and the
    /// first four characters of the current sprite name; the body is empty.
    /// </summary>
    public void SendEmail()
    {
        SFXClick.Play();
        string email = "soporte@contacto.example";
        string packCode = packSpritesActuales[imagenActual].name.Substring(0, 4);
        string subject = MyEscapeURL("User review - Mega Quiz Gaming v" + Application.version + " - [" + (packActual) + "x" + packCode + "]");
        string body = MyEscapeURL("");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
        CloseSendEmailPopUp();
    }

    /// <summary>
    /// mailto links take %20 for spaces, but EscapeURL writes '+', so each '+' is replaced; a
    /// literal plus sign has already become %2B.
    /// </summary>
    string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    /// <summary>
    /// Every pause reports the session time. After two minutes of run time, the per-session level
    /// and ad counts are also reported and reset.
    /// </summary>
    void OnApplicationPause(bool isPaused)
    {
        if (isPaused)
        {
            analiticas.TiempoDeSesion();
            if (Time.time > 120f)
            {
                analiticas.NivelesPorSesion(nivelesSuperadosEnEstaSesion);
                nivelesSuperadosEnEstaSesion = 0;
                analiticas.AnunciosVistosEstaSesion(adsWatchedInThisSesion);
                adsWatchedInThisSesion = 0;
            }
        }
    }

    /// <summary>
    /// Hides the real picture and slides two copies: the neighboring picture, the one before the
    /// current one when going right or after it when going left, and the current one. imagenZoom
    /// ends on the current sprite.
    /// </summary>
    public void SwipeCambioImagenGrande(bool haciaDerecha)
    {
        SFXWhoosh.Play();
        imagenGrandeParaJugar.enabled = false;
        imagenGrandeTransicion[0].gameObject.SetActive(true);
        imagenGrandeTransicion[1].gameObject.SetActive(true);

        Sprite tempSprite;

        if (haciaDerecha)
        {
            Image auxImage = imagenGrandeTransicion[0].GetComponent<Image>();
            tempSprite = packSpritesActuales[imagenActual - 1];
            imagenZoom.sprite = tempSprite;
            auxImage.sprite = tempSprite;

            Image auxImage2 = imagenGrandeTransicion[1].GetComponent<Image>();
            tempSprite = packSpritesActuales[imagenActual];
            imagenZoom.sprite = tempSprite;
            auxImage2.sprite = tempSprite;

            StopCoroutine("TransicionSwipeImagenGrande");
            StartCoroutine("TransicionSwipeImagenGrande", haciaDerecha);
        }
        else
        {
            Image auxImage = imagenGrandeTransicion[0].GetComponent<Image>();
            tempSprite = packSpritesActuales[imagenActual + 1];
            imagenZoom.sprite = tempSprite;
            auxImage.sprite = tempSprite;

            Image auxImage2 = imagenGrandeTransicion[1].GetComponent<Image>();
            tempSprite = packSpritesActuales[imagenActual];
            imagenZoom.sprite = tempSprite;
            auxImage2.sprite = tempSprite;

            StopCoroutine("TransicionSwipeImagenGrande");
            StartCoroutine("TransicionSwipeImagenGrande", haciaDerecha);
        }

    }
    /// <summary>
    /// t grows by 10 × deltaTime, so the slide lasts about a tenth of a second. Going right, the
    /// old copy moves from the center to off-screen left and the new one moves from two screen
    /// widths right to the center; going left is the reverse.
    /// </summary>
    IEnumerator TransicionSwipeImagenGrande(bool haciaDerecha)
    {
        Vector2 posA = new Vector2(-Screen.width, imagenGrandeTransicion[0].position.y);
        Vector2 posB = new Vector2(Screen.width / 2, imagenGrandeTransicion[0].position.y);
        Vector2 posC = new Vector2(Screen.width * 2, imagenGrandeTransicion[0].position.y);
        float t = 0;

        if (haciaDerecha)
        {
            while (t < 1f)
            {
                t += 10 * Time.deltaTime;
                imagenGrandeTransicion[0].position = Vector2.Lerp(posB, posA, t);
                imagenGrandeTransicion[1].position = Vector2.Lerp(posC, posB, t);
                yield return null;
            }
        }
        else
        {
            while (t < 1f)
            {
                t += 10 * Time.deltaTime;
                imagenGrandeTransicion[0].position = Vector2.Lerp(posB, posC, t);
                imagenGrandeTransicion[1].position = Vector2.Lerp(posA, posB, t);
                yield return null;
            }
        }

        imagenGrandeTransicion[0].gameObject.SetActive(false);
        imagenGrandeTransicion[1].gameObject.SetActive(false);
        imagenGrandeParaJugar.enabled = true;
        yield return null;
    }

    /// <summary>
    /// Fills shuffled with a rotation by one: with 30 buttons it holds 1, 2, …, 29, 0.
    /// </summary>
    void ShuffleId()
    {
        shuffled = new int[botonesNiveles.Length];
        for (int i = 0; i < shuffled.Length; i++)
        {
            shuffled[i] = i;
        }

        for (int i = shuffled.Length, j = 0; j < i; j++)
        {
            shuffled[j] = (int)Mathf.Repeat(j + 1, 30);
        }
    }

    /// <summary>
    /// Shuffles in place with a generator seeded from the device identifier. j is drawn from 0 to i
    /// - 1, so the element at i is always swapped with an earlier one.
    /// </summary>
    UnityEngine.Object[] Shuffle(UnityEngine.Object[] array)
    {
        System.Random rnd = new System.Random(("10" + SystemInfo.deviceUniqueIdentifier).GetHashCode());

        int n = array.Length;
        for (int i = n - 1; i > 0; i--)
        {
            int j = rnd.Next(0, i);
            UnityEngine.Object temp = array[j];
            array[j] = array[i];
            array[i] = temp;
        }
        return array;
    }

    /// <summary>
    /// Applies the same shuffle to each pack row with one generator shared by all rows, so each row
    /// gets its own order.
    /// </summary>
    UnityEngine.Object[,] ShuffleMultiArray(UnityEngine.Object[,] array)
    {
        System.Random rnd = new System.Random(("10" + SystemInfo.deviceUniqueIdentifier).GetHashCode());

        for (int i = 0; i < array.GetLength(0); i++)
        {
            int secondArrayLength = array.GetLength(1);
            for (int j = secondArrayLength - 1; j > 0; j--)
            {
                int k = rnd.Next(0, j);
                UnityEngine.Object temp = array[i, k];
                array[i, k] = array[i, j];
                array[i, j] = temp;
            }
        }
        return array;
    }

    /// <summary>
    /// Picks a banner height of 32, 50 or 90 dp from the screen height and lifts the camera
    /// viewport by that fraction of the screen. If the 90-dp height came to 270 pixels on a
    /// 1920-pixel screen, bottom would be 0.140625 and the viewport would cover the rest.
    /// </summary>
    void PonerBannerSize()
    {
        float bannerHeight;

        if (Screen.height <= DisplayMetricsUtil.DpToPixel(400))
        {
            //Dispositivo de dp<=400 Y
            bannerHeight = DisplayMetricsUtil.DpToPixel(32);
        }
        else if (Screen.height <= DisplayMetricsUtil.DpToPixel(720))
        {
            //Dispositivo de dp≤720 Y, como los HD/Handheld size (1-1280×720≤)
            bannerHeight = DisplayMetricsUtil.DpToPixel(50);
        }
        else
        {
            //Dispositivo de dp>720 Y
            bannerHeight = DisplayMetricsUtil.DpToPixel(90);
        }

        float bottom = bannerHeight / Screen.height;

        Camera.main.rect = new Rect(0, bottom, 1, 1f - bottom);
    }
}
