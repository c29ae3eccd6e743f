/*
 * Keeps the game's interface text in one of five languages and switches it at runtime. During
 * Awake it reads the pack count and the ad lock buttons from the sibling Juego component. It then
 * picks the language saved in PlayerPrefs, or the device language on a first run, fills every
 * label and string template for that language, highlights the matching flag and asks the sibling
 * GameContainer to build the game list. AplicarIdioma is the public entry point for later language
 * changes: it saves the choice and reruns the matching text loader. Start stores the day of the
 * first launch, only when no day is stored yet.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Must sit on the same GameObject as Juego and GameContainer, because Awake fetches both with
/// GetComponent and uses them straight away.
/// </summary>
public class GameData : MonoBehaviour {

    /// <summary>
    /// Sibling controller read in Awake for two things: the pack count and the ad lock buttons
    /// whose second child holds the unlock label.
    /// </summary>
    private Juego gameController;
    /// <summary>
    /// Sibling generator, used here only to call CreateGameList once the first language has been
    /// applied.
    /// </summary>
    private GameContainer gameContainer;

    /// <summary>
    /// Copied from the controller in Awake and used as the length of stringTitulosPack. Every
    /// language loader writes indices 0 to 15, so it must be at least 16.
    /// </summary>
    [HideInInspector]
    private int cantidadDePacks;

    /// <summary>
    /// Active language as a SystemLanguage name, for example "Spanish". AplicarIdioma compares
    /// against it to skip reloading the same language, and it is mirrored in the "idioma"
    /// PlayerPrefs key.
    /// </summary>
    public string idioma;

    //VARIABLES DE TEXTO QUE NECESITAN MODIFICACIONES (EN LOS PREFABS)    
    [HideInInspector]
    public string stringAQueJuegoPertenece;
    /// <summary>
    /// Pack titles in the active language, created as a new array on every language change. The
    /// menu labels in titulosPack are filled from it by index.
    /// </summary>
    [HideInInspector]
    public string[] stringTitulosPack;
    [HideInInspector]
    public string cabeceraAdivinarSegun;    
    /// <summary>
    /// The share text of every language ends in a newline, so anything appended after it starts on
    /// its own line.
    /// </summary>
    [HideInInspector]
    public string mensajeParaCompartir;

    [HideInInspector]
    public string stringYourTime;
    /// <summary>
    /// Welcome template; like didIMisspellYouName it carries a literal *1 marker, which this class
    /// stores as-is and never replaces.
    /// </summary>
    [HideInInspector]
    public string youHaveChoosenX;
    [HideInInspector]
    public string didIMisspellYouName;
    /// <summary>
    /// Each language ends this prefix with " - " so a value can be appended to form the description
    /// title.
    /// </summary>
    [HideInInspector]
    public string descripcionTituloBase;
    [HideInInspector]
    public string descripcionTextoBase;
    /// <summary>
    /// Unlike the neighbouring strings, these two are visible in the Inspector. Any value typed
    /// there is still replaced as soon as a language loads in Awake.
    /// </summary>
    public string pistasRecibidasPorCodigo;    
    public string pistasYaCanjeadasPorCodigo;
    
    //DECLARACION DE COMPONENTES DE TEXTOS 

    [Header("Textos generales")]
    public Text[] titulosPack;
    /// <summary>
    /// Every label here must be assigned in the Inspector, because the language loaders write to
    /// each one. An unassigned label throws a NullReferenceException during Awake.
    /// </summary>
    public Text botonStartInicial;
    public Text miniBotonFreeHint;
    public Text enterNickNamePlaceHolder;    
    public Text weFoundABraveGamer;
    public Text weHighlyRecomendTwitterName;    
    public Text completeWholeQuizToJoin;
    public Text confirmation;    
    public Text dailyGift;
    public Text Get4xReward;
    public Text giveMethoseHints;
    public Text hallOfFameTitle;
    public Text heyThere;
    public Text letsDoIt;
    public Text needHelp;    
    public Text oops;
    public Text sure;
    public Text textBigHint;
    public Text textBigHintDesc;
    public Text tryingToConnect;
    public Text watchAdReduce5;
    public Text youHaveNoMoreHint;
    public Text youRecieved5Hint;
    public Text areYouEnjoying;
	public Text cabeceraLanguage;
    public Text aceptarLanguage;
    public Text botonDescripcionMal;
    public Text sendEmailTitulo;
    public Text sendEmailCuerpo;
    public Text sorryDescripcionIdioma;
    public Text packRewardX2Titulo;
    public Text packRewardX2Cuerpo;
    public Text packRewardX2Ok;
    public Text idiomaSeleccionado;
    public Text cabeceraCodigo;
    public Text tienesUnCodigo;


    /// <summary>
    /// Filled at runtime by CargarUnlockTextoCandado with one entry per ad lock button, so it is
    /// hidden from the Inspector.
    /// </summary>
    [HideInInspector]
    public Text[] unlockTextCandado;

    //BOTONES IDIOMAS
    [Header("Otros")]
    public Image[] botonesIdiomas;

    //METODOS CORE
    void Awake()
    {
        //Ontenemos una referencia al controlador del juego y al container (generador)
        gameController = GetComponent<Juego>();
        // Both components are looked up on this same GameObject; if either is missing, the lines
        // below throw before any text is set.
        gameContainer = GetComponent<GameContainer>();

        // Must run before the language load, because every language loader writes into
        // unlockTextCandado.
        CargarUnlockTextoCandado();

        // Also needed before the language load, since each loader sizes stringTitulosPack from
        // this count.
        cantidadDePacks = gameController.cantidadDePacks;

        //Cargamos el idioma al inicio
        CargarIdiomaAlInicio();
    }

    void Start()
    {
        // Start runs after this object's Awake, so the interface text is already set when the date
        // is checked.
        GuardarDiaDeInicioDeJuego();
    }

    /// <summary>
    /// Writes today's date under "diaDeInicio" only when the key is absent, so later launches keep
    /// the day of the first one.
    /// </summary>
    private void GuardarDiaDeInicioDeJuego()
    {
        if (!PlayerPrefs.HasKey("diaDeInicio"))
        {
            // DateTime.Today is midnight of the current local day, and ToString formats it with
            // the current culture. Any reader of this key has to parse it with a compatible
            // culture.
            string diaDeInicio = System.DateTime.Today.ToString();
            PlayerPrefs.SetString("diaDeInicio", diaDeInicio);
        }
    }


    /// <summary>
    /// Builds unlockTextCandado from the controller's ad lock buttons. For each button it takes the
    /// Text component of the second child, keeping the button order.
    /// </summary>
    private void CargarUnlockTextoCandado()
    {
        unlockTextCandado = new Text[gameController.botonesAnunciosCandado.Length];

        for (int i = 0; i < unlockTextCandado.Length; i++)
        {
            // GetChild(1) is the second child, so each lock button needs at least two children and
            // a Text on the second. For example, 3 buttons give 3 labels in the same order.
            unlockTextCandado[i] = gameController.botonesAnunciosCandado[i].transform.GetChild(1).GetComponent<Text>();
        }
    }

    /// <summary>
    /// Chooses the start language from PlayerPrefs or the system setting, applies it, and then
    /// builds the game list.
    /// </summary>
    private void CargarIdiomaAlInicio()
    {
        //SI EL USUARIO YA HABIA JUGADO CARGAMOS EL MISMO IDIOMA DE LA VEZ ANTERIOR
        if (PlayerPrefs.HasKey("idioma"))
            idioma = PlayerPrefs.GetString("idioma", Application.systemLanguage.ToString());

        //SI ES LA PRIMERA VEZ QUE JUEGA CARGAMOS EL IDIOMA DEL SISTEMA
        else
            idioma = Application.systemLanguage.ToString();

        //Usamos una variable auxiliar para poder llamar a la funcion
        string idiomaAux = idioma;
        // Clearing idioma makes the inequality check in AplicarIdioma pass even when the saved
        // name matches the field, so the texts always load at start. For example, a saved "French"
        // gives idiomaAux "French" and idioma "", so the French loader runs and "French" is
        // written back.
        idioma = string.Empty;
        AplicarIdioma(idiomaAux);

        //Cargamos titulos de paquetes
        CargamosTitulos();
    }


    /// <summary>
    /// Public entry for changing language. When the name differs from the active one, it stores the
    /// name, saves it to PlayerPrefs, paints the flag and loads the matching texts.
    /// </summary>
    public void AplicarIdioma(string idiomaSeleccionado)
    {
        // A call with the active name does nothing at all: nothing is saved and no label is
        // rewritten.
        if (idioma != idiomaSeleccionado)
        {
            //CARGAMOS EL IDIOMA
            idioma = idiomaSeleccionado;
            //Lo guardamos
            PlayerPrefs.SetString("idioma", idioma);

            //Aplicamos a todos los textos del juego
            switch (idioma)
            {
                // Cases match SystemLanguage names, which is what a first launch stores. The flag
                // order is 0 English, 1 Spanish, 2 French, 3 Italian, 4 Portuguese.
                case "Spanish":
                    //Pintamos bandera
                    ColorearBandera(1);
                    CargamosTextosGenerales_ES();
                    break;
                case "French":
                    //Pintamos bandera
                    ColorearBandera(2);
                    CargamosTextosGenerales_FR();
                    break;
                case "Italian":
                    //Pintamos bandera
                    ColorearBandera(3);
                    CargamosTextosGenerales_IT();
                    break;
                case "Portuguese":
                    //Pintamos bandera
                    ColorearBandera(4);
                    CargamosTextosGenerales_BR();
                    break;
                // Any other name, such as "German" or "English", lands here and loads English with
                // flag 0. The stored idioma keeps the name passed in, not "English".
                default:
                    //Pintamos bandera
                    ColorearBandera(0);
                    CargamosTextosGenerales_EN();
                    break;
            }
        }
    }


    /// <summary>
    /// Marks the active language: it paints every flag button grey, then turns only the one at
    /// numBandera green.
    /// </summary>
    private void ColorearBandera(int numBandera)
    {
        Color colorGris = new Color(0.62f, 0.62f, 0.62f);
        Color colorVerde = new Color(0.4f, 0.76f, 0.37f);

        for (int i = 0; i < botonesIdiomas.Length; i++)
        {
            botonesIdiomas[i].color = colorGris;
        }

        // numBandera ranges from 0 to 4, so botonesIdiomas needs at least five images in the
        // switch order. The grey pass above clears the previous selection.
        botonesIdiomas[numBandera].color = colorVerde;
    }


    /// <summary>
    /// Spanish loader, reached by "Spanish" with flag 1. It writes the same fields as the other
    /// four loaders, so a switch rewrites every translated label.
    /// </summary>
    private void CargamosTextosGenerales_ES()
    {
        //LOS TEXTOS DE CADA PACK
        stringTitulosPack = new string[cantidadDePacks];
        // Fixed indices 0 to 15, so an array created with fewer than 16 slots throws on the first
        // out-of-range index.
        stringTitulosPack[0] = "ENTRENAMIENTO";
        stringTitulosPack[1] = "PROTAGONISTAS I";
        stringTitulosPack[2] = "PERSONAJES SELECCIONABLES";
        stringTitulosPack[3] = "LOGOS";
        stringTitulosPack[4] = "OBJETOS";
        stringTitulosPack[5] = "PROTAGONISTAS II";
        stringTitulosPack[6] = "COMPAÑEROS";
        stringTitulosPack[7] = "ARMAS";
        stringTitulosPack[8] = "ICONOS";
        stringTitulosPack[9] = "MOVIL";
        stringTitulosPack[10] = "ENEMIGOS COMUNES";
        stringTitulosPack[11] = "JEFES";
        stringTitulosPack[12] = "PACK BONUS I";
        stringTitulosPack[13] = "PACK BONUS II";
        stringTitulosPack[14] = "PACK ESCENARIOS";
        stringTitulosPack[15] = "PACK TECNOLOGICO";

        // These templates are only stored in fields; no label in this class displays them.
        stringAQueJuegoPertenece = "A QUÉ JUEGO PERTENECE?";
        mensajeParaCompartir = "Estoy atascado en este nivel de #MegaQuizGaming. Reconoces el juego solo con esta imagen?\n";
        cabeceraAdivinarSegun = "ELIGE UNA CATEGORIA";
        youHaveChoosenX = "BIENVENIDO A\nMEGAQUIZ GAMING.\n\nMUCHA SUERTE EN TU AVENTURA!\n\n- *1 -\n\n";
        didIMisspellYouName = "Está bien escrito?\nPor favor, confirma que - *1 - es correcto. Luego no podrás cambiarlo.";
        stringYourTime = "Tu tiempo - ";

        descripcionTituloBase = "NIVEL - ";
        descripcionTextoBase = "Resuelve el nivel para conocer un poco más sobre este juego.";

        //LAS CATEGORIAS EN EL MENU PRINCIPAL
        for (int i = 0; i < titulosPack.Length; i++)
        {
            // Indexes stringTitulosPack by label position, so titulosPack may hold no more labels
            // than cantidadDePacks.
            titulosPack[i].text = stringTitulosPack[i];
        }

        //UNLOCK Y COSTURAS DE CADA VENTANA       
        for (int i = 0; i < unlockTextCandado.Length; i++)
        {
            // One label per ad lock button; the array length comes from CargarUnlockTextoCandado.
            unlockTextCandado[i].text = "DESBLOQUEAR ►";
        }
                
        // Shown in the language panel to confirm which language the flags currently select.
        idiomaSeleccionado.text = "ESPAÑOL SELECCIONADO";
        botonStartInicial.text = "JUGAR!";
        textBigHint.text = "PISTA";
        textBigHintDesc.text = "DESBLOQUEAR DESCRIPCIÓN";
        miniBotonFreeHint.text = "GRATIS";
        weFoundABraveGamer.text = "PARECE QUE HEMOS ENCONTRADO A UN BRAVO JUGADOR.\n\nDECIDAMOS TU NOMBRE DE HEROE... PERO PIÉNSALO BIEN, PODRÍAS HACER HISTORIA.";
        weHighlyRecomendTwitterName.text = "TE RECOMENDAMOS QUE USES TU NOMBRE DE TWITTER PERO SIN \"@\".";
        enterNickNamePlaceHolder.text = "Introduce tu nombre...";
        confirmation.text = "CONFIRMACIÓN";
        hallOfFameTitle.text = "HALL DE LA FAMA";
        completeWholeQuizToJoin.text = "COMPLETA TODO EL JUEGO PARA UNIRTE";
        //CompruebaConexion
        if (!tryingToConnect.text.StartsWith("1"))
        { 
            // The label is replaced only when its current text does not start with "1". Otherwise
            // the existing text survives the language change untouched.
            tryingToConnect.text = "Intentando conectarse a internet...";
        }
        dailyGift.text = "REGALO DIARIO";
        youRecieved5Hint.text = "HAS RECIBIDO 5 PISTAS!\nMira un anuncio y\nGANA EL TRIPLE!";
        Get4xReward.text = "MULTIPLICAR x3";

        packRewardX2Titulo.text = "PACK COMPLETADO";
        // Pack completion reward text; its button text is set just below.
        packRewardX2Cuerpo.text = "HAS RECIBIDO 10 PISTAS!\nMira un anuncio y\nDUPLICA EL REGALO!";
        packRewardX2Ok.text = "MULTIPLICAR x2";

        heyThere.text = "CÓMO TE VA?";
        areYouEnjoying.text = "Estás disfrutando del juego?\nValóranos en Google Play y ayúdanos a ampliar el contenido del juego!";
        sure.text = "♥ CLARO! ♥";
        needHelp.text = "ESTÁS ATASCADO?";
        watchAdReduce5.text = "Mira un anuncio y reduce en 5★ los requisitos para desbloquear este pack.";
        letsDoIt.text = "Venga, dale!";
        
        botonDescripcionMal.text = "► ESTÁ MAL LA DESCRIPCIÓN?";
        sendEmailTitulo.text = "ES INCORRECTO?";
        sendEmailCuerpo.text = "Crees que la descripción no transmite la esencia del juego? Por favor, cuéntanoslo cuanto antes por email.";
        // Spanish, Portuguese and English clear this label; French and Italian fill it with a note
        // about the descriptions.
        sorryDescripcionIdioma.text = string.Empty;
        
        oops.text = "Vaya!";
        youHaveNoMoreHint.text = "No te quedan más PISTAS.\nQuieres recibir 5 PISTAS GRATIS viendo un único anuncio?";
        giveMethoseHints.text = "♥ DAME ESAS PISTAS! ♥";

        cabeceraCodigo.text = "CÓDIGO SECRETO";
        tienesUnCodigo.text = "Tienes algún código?\nIntrodúcelo aquí!";
        // Kept as a template: the *1 marker stands where the amount goes.
        pistasRecibidasPorCodigo = "Has recibido *1 pistas!";
        pistasYaCanjeadasPorCodigo = "Ya canjeado";
		
        cabeceraLanguage.text = "IDIOMA";
        aceptarLanguage.text = "CERRAR";
    }


    /// <summary>
    /// Italian loader, reached by "Italian" with flag 3. It follows the same order of writes as the
    /// Spanish one.
    /// </summary>
    private void CargamosTextosGenerales_IT()
    {
        //LOS TEXTOS DE CADA PACK
        stringTitulosPack = new string[cantidadDePacks];
        stringTitulosPack[0] = "PRATICA";
        stringTitulosPack[1] = "PROTAGONISTI I";
        stringTitulosPack[2] = "PERSONAGGI SELEZIONABILE";
        stringTitulosPack[3] = "SILHOUETTE DI ICONE";
        stringTitulosPack[4] = "OGGETTI";
        stringTitulosPack[5] = "PROTAGONISTI II";
        stringTitulosPack[6] = "PERSONAGGI EXTRA";
        stringTitulosPack[7] = "ARMI";
        stringTitulosPack[8] = "ICONE";
        stringTitulosPack[9] = "CELLULARE";
        stringTitulosPack[10] = "NEMICI COMUNI";
        stringTitulosPack[11] = "ANTAGONISTI";
        stringTitulosPack[12] = "PACK BONUS I";
        stringTitulosPack[13] = "PACK BONUS II";
        stringTitulosPack[14] = "PACK POSTI";
        // This title ends with a trailing space, which is part of the string shown on the label.
        stringTitulosPack[15] = "PACK TECNOLOGICO ";

        stringAQueJuegoPertenece = "A CHE GIOCO APPARTIENE?";
        mensajeParaCompartir = "Sono bloccato a questo livello di #MegaQuizGaming. Riconosci il gioco solo guardando questa immagine?\n";
        cabeceraAdivinarSegun = "SCEGLI UNA CATEGORIA";
        youHaveChoosenX = "BENVENUTO A\nMEGAQUIZ GAMING.\n\nBUONA FORTUNA NELLA TUA AVVENTURA!\n\n- *1 -\n\n";
        didIMisspellYouName = "È scritto bene?\nPer favore conferma che - *1 - è corretto. Dopo non puoi cambiare.";
        stringYourTime = "Il tuo tempo - ";

        descripcionTituloBase = "LIVELLO - ";
        descripcionTextoBase = "Risolvi il livello per saperne un po' di più su questo gioco.";

        //LAS CATEGORIAS EN EL MENU PRINCIPAL
        for (int i = 0; i < titulosPack.Length; i++)
        {
            // Same positional copy as in the other loaders; the menu labels must not outnumber
            // cantidadDePacks.
            titulosPack[i].text = stringTitulosPack[i];
        }

        //UNLOCK Y COSTURAS DE CADA VENTANA       
        for (int i = 0; i < unlockTextCandado.Length; i++)
        {
            // Italian unlock text for every lock button.
            unlockTextCandado[i].text = "SBLOCCARE ►";
        }

        idiomaSeleccionado.text = "ITALIANO SELEZIONATO";
        botonStartInicial.text = "GIOCARE!";
        textBigHint.text = "INDIZIO";
        textBigHintDesc.text = "SBLOCCARE DESCRIZIONE";
        miniBotonFreeHint.text = "GRATIS";
        weFoundABraveGamer.text = "SEMBRA CHE ABBIAMO TROVATO UN GIOCATORE CORAGGIOSO..\n\nDECIDIAMO IL TUO NOME EROE... MA PENSACI BENE, POTRESTI FARE LA STORIA.";
        weHighlyRecomendTwitterName.text = "RACCOMANDIAMO DI UTILIZZARE IL TUO NOME TWITTER MA SENZA \"@\".";
        enterNickNamePlaceHolder.text = "Inserisci il tuo nome...";
        confirmation.text = "CONFERMA";
        hallOfFameTitle.text = "HALL DI FAMOSI";
        completeWholeQuizToJoin.text = "COMPLETA TUTTO IL GIOCO PER UNISCITI";
        //CompruebaConexion
        if (!tryingToConnect.text.StartsWith("1"))
        {
            // Same guard as in the other loaders: text starting with "1" is left as it is.
            tryingToConnect.text = "Cercando di connettersi a Internet...";
        }
        dailyGift.text = "REGALO GIORNALIERO";
        youRecieved5Hint.text = "HAI RICEVUTO 5 INDIZI!\nGuarda un annuncio e\nRICEVI IL TRIPLO!";
        Get4xReward.text = "MOLTIPLICARE x3";

        packRewardX2Titulo.text = "PACK COMPLETO";
        packRewardX2Cuerpo.text = "HAI RICEVUTO 10 INDIZI!\nGuarda un annuncio e\nRADDOPPIA IL REGALO!";
        packRewardX2Ok.text = "MOLTIPLICARE x2";

        heyThere.text = "COME STAI?";
        areYouEnjoying.text = "Ti stai divertendo?\nValutaci su Google Play e ci aiutano a espandere il contenuto del gioco!";
        sure.text = "♥ CERTO! ♥";
        needHelp.text = "SEI BLOCCATO?";
        watchAdReduce5.text = "Visualizza un annuncio e riduci 5★ ai requisiti per sbloccare questo pack.";
        letsDoIt.text = "Certo, dai!";

        botonDescripcionMal.text = "► LA DESCRIZIONE È CATTIVA?";
        sendEmailTitulo.text = "È INCORRETTO?";
        sendEmailCuerpo.text = "Pensi che la descrizione non trasmetta l'essenza del gioco? Per favore, dicci il prima possibile via email.";
        // Unlike Spanish, Portuguese and English, Italian puts a visible note in this label.
        sorryDescripcionIdioma.text = "Purtroppo non abbiamo un traduttore italiano per le descrizioni.";

        oops.text = "Ups!";
        youHaveNoMoreHint.text = "Non hai più INDIZI.\nVuoi ricevere 5 INDIZI GRATUITE guardando un singolo annuncio?";
        giveMethoseHints.text = "♥ Dammi quegli INDIZI! ♥";

        cabeceraCodigo.text = "CODICE SEGRETO";
        tienesUnCodigo.text = "Hai un codice?\nInseriscilo qui!";
        // Template with the *1 marker, stored for use elsewhere and not displayed here.
        pistasRecibidasPorCodigo = "Hai ricevuto *1 indizi!";
        pistasYaCanjeadasPorCodigo = "Già riscattato";

        cabeceraLanguage.text = "LINGUA";
        aceptarLanguage.text = "CHIUDERE";
    }


    /// <summary>
    /// French loader, reached by "French" with flag 2. Like the others, it rebuilds
    /// stringTitulosPack from scratch.
    /// </summary>
    private void CargamosTextosGenerales_FR()
    {
        //LOS TEXTOS DE CADA PACK
        stringTitulosPack = new string[cantidadDePacks];
        stringTitulosPack[0] = "PRACTIQUE";
        stringTitulosPack[1] = "PROTAGONISTES I";
        stringTitulosPack[2] = "PERSONNAGES SÉLECTIONNABLES";
        stringTitulosPack[3] = "SILHOUETTES DU LOGOS";
        stringTitulosPack[4] = "OBJETS";
        stringTitulosPack[5] = "PROTAGONISTES II";
        stringTitulosPack[6] = "PERSONNAGES SECONDAIRES";
        stringTitulosPack[7] = "ARMES";
        stringTitulosPack[8] = "ICONS";
        stringTitulosPack[9] = "PORTABLE";
        stringTitulosPack[10] = "ENNEMIS COMMUNS";
        stringTitulosPack[11] = "ARCHENNEMIS";
        stringTitulosPack[12] = "PACK BONUS I";
        stringTitulosPack[13] = "PACK BONUS II";
        stringTitulosPack[14] = "PACK PLACES";
        // Last of the 16 fixed titles. A larger cantidadDePacks leaves the remaining slots null.
        stringTitulosPack[15] = "PACK TECHNOLOGIQUE";

        stringAQueJuegoPertenece = "À QUEL JEU APPARTIENT?";
        mensajeParaCompartir = "Je suis bloqué à ce niveau du #MegaQuizGaming. Reconnaissez-vous le jeu uniquement en voyant cette image?\n";
        cabeceraAdivinarSegun = "CHOISISSEZ UNE CATÉGORIE";
        youHaveChoosenX = "BIENVENUE À\nMEGAQUIZ GAMING.\n\nBONNE CHANCE DANS VOTRE AVENTURE!\n\n- *1 -\n\n";
        didIMisspellYouName = "C'est bien ecrit?\nS'il vous plaît, confirmez que - *1 - c'est correct. Vous ne serez pas en mesure de le changer.";
        stringYourTime = "Votre temps - ";

        descripcionTituloBase = "NIVEAU - ";
        descripcionTextoBase = "Déchiffrer le niveau pour en savoir un peu plus sur ce jeu.";

        //LAS CATEGORIAS EN EL MENU PRINCIPAL
        for (int i = 0; i < titulosPack.Length; i++)
        {
            // Menu labels take the French titles by index.
            titulosPack[i].text = stringTitulosPack[i];
        }

        //UNLOCK Y COSTURAS DE CADA VENTANA     
        for (int i = 0; i < unlockTextCandado.Length; i++)
        {
            unlockTextCandado[i].text = "DÉVERROUILLER ►";
        }

        idiomaSeleccionado.text = "FRANÇAIS SÉLECTIONNÉ";
        botonStartInicial.text = "JOUER!";
        textBigHint.text = "INDICE";
        textBigHintDesc.text = "DÉBLOQUER DESCRIPTION";
        miniBotonFreeHint.text = "GRATUIT";
        weFoundABraveGamer.text = "IL SEMBLE QUE NOUS AVONS TROUVÉ UN JOUEUR BRAVE.\n\nQUEL SERA VOTRE NOM DE HÉROS...? MAIS PENSEZ-Y BIEN, VOUS POUVEZ FAIRE DE L'HISTOIRE.";
        weHighlyRecomendTwitterName.text = "NOUS VOUS RECOMMANDONS D'UTILISER VOTRE NOM DE TWITTER MAIS SANS \"@\".";
        enterNickNamePlaceHolder.text = "Entrez votre nom...";
        confirmation.text = "CONFIRMATION";
        hallOfFameTitle.text = "TEMPLE DE LA RENOMMÉE";
        completeWholeQuizToJoin.text = "REMPLISSEZ TOUT LE JEU POUR VOUS REJOINDRE";
        //CompruebaConexion
        if (!tryingToConnect.text.StartsWith("1"))
        {
            // Replaced only when the label does not currently start with "1".
            tryingToConnect.text = "Essayer de se connecter à Internet...";
        }
        dailyGift.text = "CADEAU DU JOUR";
        youRecieved5Hint.text = "VOUS AVEZ REÇU 5 INDICES!\nRegardez une annonce et\nGAGNEZ LE TRIPLE!";
        Get4xReward.text = "MULTIPLIER x3";

        packRewardX2Titulo.text = "PACK COMPLET";
        packRewardX2Cuerpo.text = "VOUS AVEZ REÇU 10 INDICES!\n Regardez une annonce et\nDOUBLER LE CADEAU!";
        packRewardX2Ok.text = "MULTIPLIER x2";

        heyThere.text = "ÇA VA?";
        areYouEnjoying.text = "Appréciez-vous le jeu?\nÉvaluez-nous sur Google Play et aidez-nous à développer le contenu du jeu!";
        sure.text = "♥ BIEN SÛR! ♥";
        needHelp.text = "ÊTES-VOUS COINCÉ?";
        watchAdReduce5.text = "Voir une annonce et réduire 5★ aux exigences pour débloquer ce pack.";
        letsDoIt.text = "On y va!";

        botonDescripcionMal.text = "► EST LA DESCRIPTION MAUVAISE?";
        sendEmailTitulo.text = "C'EST MAL?";
        sendEmailCuerpo.text = "Pensez-vous que nous n'avons pas saisi l'essence de ce jeu? S'il vous plaît nous aviser dès que possible par e-mail.";
        // French also fills this label, like Italian.
        sorryDescripcionIdioma.text = "Malheureusement, nous n'avons personne pour le traduire en français.";

        oops.text = "Oups!";
        youHaveNoMoreHint.text = "Vous n'avez plus de INDICES.\nVoulez-vous recevoir 5 INDICES GRATUITES en regardant une seule annonce?";
        giveMethoseHints.text = "♥ DONNE MOI CES INDICES! ♥";

        cabeceraCodigo.text = "CODE SECRET";
        tienesUnCodigo.text = "Avez-vous un code?\nEcrivez-le ici!";
        // The *1 marker stays in the stored template.
        pistasRecibidasPorCodigo = "Vous avez reçu *1 indices!";
        pistasYaCanjeadasPorCodigo = "Déjà racheté";

        cabeceraLanguage.text = "LANGAGE";
        aceptarLanguage.text = "FERMER";
    }


    /// <summary>
    /// Portuguese loader, reached by the name "Portuguese" with flag 4.
    /// </summary>
    private void CargamosTextosGenerales_BR()
    {
        //LOS TEXTOS DE CADA PACK
        stringTitulosPack = new string[cantidadDePacks];
        stringTitulosPack[0] = "TREINAMENTO";
        stringTitulosPack[1] = "PERSONAGENS PRINCIPAIS I";
        stringTitulosPack[2] = "PERSONAGENS DISPONÍVEIS";
        stringTitulosPack[3] = "LOGOS";
        stringTitulosPack[4] = "ITENS";
        stringTitulosPack[5] = "PERSONAGENS PRINCIPAIS II";
        stringTitulosPack[6] = "COMPANHEIROS";
        stringTitulosPack[7] = "ARMAS";
        stringTitulosPack[8] = "ÍCONES";
        stringTitulosPack[9] = "CELULAR";
        stringTitulosPack[10] = "INIMIGOS COMUNS";
        stringTitulosPack[11] = "CHEFES";
        stringTitulosPack[12] = "PACOTE BÔNUS I";
        stringTitulosPack[13] = "PACOTE BÔNUS II";
        stringTitulosPack[14] = "PACOTE DE CENÁRIOS";
        // Index 15 is the last title written; the array length still comes from cantidadDePacks.
        stringTitulosPack[15] = "PACOTE TECNOLÓGICO";

        stringAQueJuegoPertenece = "A QUE JOGO PERTENCE?";
        mensajeParaCompartir = "Empaquei neste nível do #MegaQuizGaming. Você é capaz de reconher o jogo com essa imagem?\n";
        cabeceraAdivinarSegun = "ESCOLHA UMA CATEGORIA";
        youHaveChoosenX = "BEM-VINDO AO\nMEGAQUIZ GAMING.\n\nBOA SORTE EM SUA JORNADA!\n\n- *1 -\n\n";
        didIMisspellYouName = "Eu soletrei errado?\nPor favor, confirme - *1 - está correto. Você não poderá fazer modificações depois desse ponto.";
        stringYourTime = "Seu tempo - ";

        descripcionTituloBase = "NÍVEL - ";
        descripcionTextoBase = "Descubra o nome para saber mais sobre o jogo.";

        //LAS CATEGORIAS EN EL MENU PRINCIPAL
        for (int i = 0; i < titulosPack.Length; i++)
        {
            // Copies the Portuguese titles onto the menu labels by position.
            titulosPack[i].text = stringTitulosPack[i];
        }

        //UNLOCK Y COSTURAS DE CADA VENTANA       
        for (int i = 0; i < unlockTextCandado.Length; i++)
        {
            unlockTextCandado[i].text = "DESBLOQUEAR ►";
        }

        idiomaSeleccionado.text = "PORTUGUÊS SELECIONADO";
        botonStartInicial.text = "COMEÇAR!";
        textBigHint.text = "DICA";
        textBigHintDesc.text = "DESBLOQUEAR A DESCRIÇÃO";
        miniBotonFreeHint.text = "GRÁTIS";
        weFoundABraveGamer.text = "PROVAVELMENTE ENCONTRAMOS UM JOGADOR VALENTE.\n\nESTÁ NA HORA DE ESCOLHER UM NOME MANEIRO PARA O HERÓI.\nESCOLHA DE FORMA SÁBIA, VOCÊ PODE ENTRAR PARA A HISTÓRIA.";
        weHighlyRecomendTwitterName.text = "RECOMENDAMOS SERIAMENTE QUE VOCÊ USE SEU TWITTER SEM \"@\".";
        enterNickNamePlaceHolder.text = "Insira seu nickname...";
        confirmation.text = "CONFIRMAÇÃO";
        hallOfFameTitle.text = "HALL DA FAMA";
        completeWholeQuizToJoin.text = "COMPLETE O QUIZ INTEIRO PARA ENTRAR";
        //CompruebaConexion
        if (!tryingToConnect.text.StartsWith("1"))
        {
            // Same "1" prefix guard before replacing the connection text.
            tryingToConnect.text = "Tentando conectar à internet...";
        }
        dailyGift.text = "PRESENTE DIÁRIO!";
        youRecieved5Hint.text = "VOCÊ RECEBEU 5 DICAS!\nAssista a um vídeo e ganhe\n3x RECOMPENSAS!";
        Get4xReward.text = "RECEBA 3x RECOMPENSA";

        packRewardX2Titulo.text = "PACOTE CONCLUÍDO";
        packRewardX2Cuerpo.text = "VOCÊ RECEBEU 10 DICAS!\nAssista a um vídeo e receba uma RECOMPENSA DUPLA!";
        packRewardX2Ok.text = "RECEBA 2x RECOMPENSA";

        heyThere.text = "OLÁ!";
        areYouEnjoying.text = "Você está gostando do jogo?\nAvalie-nos na Google Play e nos ajude a adicionar novos jogos a esse maravilhoso quiz!";
        sure.text = "♥ CLARO! ♥";
        needHelp.text = "PRECISA DE AJUDA?";
        watchAdReduce5.text = "Assista a um vídeo e reduza em 5★ o nível necessário para esse pacote.";
        letsDoIt.text = "VAMOS NESSA!";

        botonDescripcionMal.text = "► A DESCRIÇÃO ESTÁ ERRADA?";
        sendEmailTitulo.text = "ESTÁ ERRADA?";
        sendEmailCuerpo.text = "Você acha que não capturamos a essência desse jogo? Por favor, nos comunique por email o mais rápido possível.";
        // Left empty for Portuguese, as for Spanish and English.
        sorryDescripcionIdioma.text = string.Empty;

        oops.text = "Ops!";
        youHaveNoMoreHint.text = "Você está sem DICAS.\nVocê pode conseguir 5 dicas GRÁTIS assistindo a um vídeo agora.";
        giveMethoseHints.text = "♥ ME DÊ ESSAS DICAS! ♥";

        cabeceraCodigo.text = "CODIGO SECRETO";
        tienesUnCodigo.text = "Tem um código?\nColoque aqui!";
        // Received-hints template with the *1 marker.
        pistasRecibidasPorCodigo = "Recebeu *1 dicas!";
        pistasYaCanjeadasPorCodigo = "Já resgatado";

        cabeceraLanguage.text = "IDIOMA";
        aceptarLanguage.text = "FECHAR";
    }


    /// <summary>
    /// English loader, and also the fallback for every name not matched in AplicarIdioma, always
    /// with flag 0.
    /// </summary>
    private void CargamosTextosGenerales_EN()
    {
        //LOS TEXTOS DE CADA PACK
        stringTitulosPack = new string[cantidadDePacks];
        stringTitulosPack[0] = "TRAINING";
        stringTitulosPack[1] = "MAIN CHARACTERS I";
        stringTitulosPack[2] = "SELECTABLE CHARACTERS";
        stringTitulosPack[3] = "LOGOS";
        stringTitulosPack[4] = "ITEMS";
        stringTitulosPack[5] = "MAIN CHARACTERS II";
        stringTitulosPack[6] = "COMRADES";
        stringTitulosPack[7] = "WEAPONS";
        stringTitulosPack[8] = "ICONS";
        stringTitulosPack[9] = "MOBILE";
        stringTitulosPack[10] = "COMMON ENEMIES";
        stringTitulosPack[11] = "BOSSES";
        stringTitulosPack[12] = "BONUS PACK I";
        stringTitulosPack[13] = "BONUS PACK II";
        stringTitulosPack[14] = "SCENARIES PACK";
        // The 16th and last fixed title; slot count must be at least 16.
        stringTitulosPack[15] = "TECHNOLOGICAL PACK";

        stringAQueJuegoPertenece = "WHICH GAME IT BELONGS TO?";
        mensajeParaCompartir = "I'm stucked at this level of #MegaQuizGaming. Can you recognize the game with this image?\n";
        cabeceraAdivinarSegun = "CHOOSE A CATEGORY";
        youHaveChoosenX = "WELCOME TO\nMEGAQUIZ GAMING.\n\nGOOD LUCK IN YOUR JOURNEY!\n\n- *1 -\n\n";
        didIMisspellYouName = "Did I misspell it?\nPlease, confirm that - *1 - is correct. You won't be able to change it later.";
        stringYourTime = "Your time - ";

        descripcionTituloBase = "LEVEL - ";
        descripcionTextoBase = "Solve the level to know more about the game.";

        //LAS CATEGORIAS EN EL MENU PRINCIPAL
        for (int i = 0; i < titulosPack.Length; i++)
        {
            // English titles are copied to the menu labels by index, as in the other loaders.
            titulosPack[i].text = stringTitulosPack[i];
        }

        //UNLOCK Y COSTURAS DE CADA VENTANA       
        for (int i = 0; i < unlockTextCandado.Length; i++)
        {
            unlockTextCandado[i].text = "UNLOCK ►";
        }

        idiomaSeleccionado.text = "ENGLISH SELECTED";
        botonStartInicial.text = "START!";
        textBigHint.text = "HINT";
        textBigHintDesc.text = "UNLOCK DESCRIPTION";
        miniBotonFreeHint.text = "FREE";
        weFoundABraveGamer.text = "PROBABLY WE HAVE FOUND A BRAVE GAMER.\n\nIT'S TIME FOR YOU TO SELECT A COOL HERO NAME.\nCHOOSE IT WISELY, YOU COULD MAKE HISTORY.";      
        weHighlyRecomendTwitterName.text = "WE HIGHLY RECOMEND YOU TO USE YOUR TWITTER NICKNAME WITHOUT \"@\".";
        enterNickNamePlaceHolder.text = "Enter your nickname...";
        confirmation.text = "CONFIRMATION";
        hallOfFameTitle.text = "HALL OF FAME";
        completeWholeQuizToJoin.text = "COMPLETE THE WHOLE QUIZ TO JOIN";
        //CompruebaConexion
        if (!tryingToConnect.text.StartsWith("1"))
        {
            // Written only when the label does not already start with "1".
            tryingToConnect.text = "Trying to connect to the internet...";
        }
        dailyGift.text = "DAILY GIFT!";
        youRecieved5Hint.text = "YOU RECIEVED 5 HINTS!\nWatch an ad and win\n3x REWARD!";
        Get4xReward.text = "GET 3x REWARD";

        packRewardX2Titulo.text = "PACK COMPLETED";
        packRewardX2Cuerpo.text = "YOU RECIEVED 10 HINTS!\nWatch an ad and get a DOUBLE REWARD!";
        packRewardX2Ok.text = "GET 2x REWARD";

        heyThere.text = "HEY THERE!";
        areYouEnjoying.text = "Are you enjoying the game?\nRate us at Google Play and help us to add new games to this awesome quiz!";
        sure.text = "♥ SURE! ♥";
        needHelp.text = "NEED HELP?";
        watchAdReduce5.text = "Watch an advertisement to reduce in 5★ the level requirement for this pack.";
        letsDoIt.text = "LET'S DO IT!";

        botonDescripcionMal.text = "► IS THIS DESCRIPTION WRONG?";
        sendEmailTitulo.text = "IS IT WRONG?";
        sendEmailCuerpo.text = "Do you think that we didn't caught the essence of this game? Please notice us as soon as possible by email.";
        // English clears the description note label.
        sorryDescripcionIdioma.text = string.Empty;

        oops.text = "Oops!";
        youHaveNoMoreHint.text = "You have no more HINT POINTS.\nYou can get 5 FREE hint points just watching an ad here.";
        giveMethoseHints.text = "♥ GIVE ME THOSE HINTS! ♥";

        cabeceraCodigo.text = "SECRET CODE";
        tienesUnCodigo.text = "Did you find any secret code?\nInsert it here!";
        // Template where *1 marks the number of hints.
        pistasRecibidasPorCodigo = "You've recieved *1 hints!";
        pistasYaCanjeadasPorCodigo = "Already redeemed";

        cabeceraLanguage.text = "LANGUAGE";
        aceptarLanguage.text = "DONE";
    }


    /// <summary>
    /// Asks the container to build the game list. It is called only from CargarIdiomaAlInicio, so
    /// it runs once in Awake after the first texts load, and later language changes do not rebuild
    /// the list.
    /// </summary>
    private void CargamosTitulos()
    {
        gameContainer.CreateGameList();
    }
}
