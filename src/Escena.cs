/*
 * Builds the object tree the game scripts expect: a camera, a Canvas holding the five general
 * panels and the hidden popups, and one GameController object that carries every script. Small
 * helpers create a named child under a parent, optionally inactive, and add a Text, Image,
 * AudioSource, InputField, or a Button whose onClick calls a given method. Some objects are shared
 * between scripts rather than copied: gameData.titulosPack is the same array as juego.textoPack,
 * display.textoPuntuaciones is gameData.tryingToConnect, and secretCode reuses three of juego's
 * sounds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// El arranque: construye lo que guardaba la escena de Unity. Crea el objeto principal con sus scripts, los
/// paneles y popups con los textos, imágenes y botones que nombran los campos de los scripts (cada objeto se
/// llama como su campo), rellena esos campos y conecta cada botón con su método. Luego el anfitrión la carga
/// (Motor.Cargar) y corre los fotogramas.
/// </summary>
public static class Escena
{
    /// <summary>
    /// The object is parented before it is activated. A null parent leaves it at the scene root.
    /// Passing activo false turns off only this object; children created under it stay active
    /// themselves but remain inactive in the hierarchy until it is turned on.
    /// </summary>
    static GameObject Nuevo(string nombre, Transform padre, bool activo = true)
    {
        GameObject go = new GameObject(nombre);
        go.transform.SetParent(padre);
        go.SetActive(activo);
        return go;
    }

    static Text Texto(string nombre, Transform padre)
    {
        return Nuevo(nombre, padre).AddComponent<Text>();
    }

    static Image Imagen(string nombre, Transform padre, bool activo = true)
    {
        return Nuevo(nombre, padre, activo).AddComponent<Image>();
    }

    /// <summary>
    /// Every button also gets an Image, which the level grid and the language flags read back with
    /// GetComponent&lt;Image&gt;(). The listener is attached here, so the given method or lambda
    /// runs on each click.
    /// </summary>
    static Button Boton(string nombre, Transform padre, UnityAction alPulsar, bool activo = true)
    {
        GameObject go = Nuevo(nombre, padre, activo);
        go.AddComponent<Image>();
        Button boton = go.AddComponent<Button>();
        boton.onClick.AddListener(alPulsar);
        return boton;
    }

    /// <summary>Un botón cuyo hijo 0 es su texto.</summary>
    static Text BotonConTexto(string nombreBoton, string nombreTexto, Transform padre, UnityAction alPulsar, bool activo = true)
    {
        return Texto(nombreTexto, Boton(nombreBoton, padre, alPulsar, activo).transform);
    }

    static AudioSource Sonido(string nombre, Transform padre)
    {
        return Nuevo(nombre, padre).AddComponent<AudioSource>();
    }

    /// <summary>Un campo de texto con su texto visible de hijo.</summary>
    static InputField Campo(string nombre, Transform padre, int limite, string nombreTexto)
    {
        // The visible text is a child Text set as textComponent. The code field passes a limit of
        // 0, which InputField treats as no limit, while the nick field passes 15.
        InputField campo = Nuevo(nombre, padre).AddComponent<InputField>();
        campo.characterLimit = limite;
        campo.textComponent = Texto(nombreTexto, campo.transform);
        return campo;
    }

    public static GameObject Construir()
    {
        // The camera sits at z = -100, behind the z = 0 plane where the title pieces are placed.
        Nuevo("Main Camera", null).AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -100f);
        Transform canvas = Nuevo("Canvas", null).transform;

        // All scripts live on one GameObject, so their GetComponent lookups of each other succeed:
        // HighScores and DisplayHighscores find each other, and GameContainer finds GameData.
        GameObject principal = Nuevo("GameController", null);
        Juego juego = principal.AddComponent<Juego>();
        GameData gameData = principal.AddComponent<GameData>();
        principal.AddComponent<GameContainer>();
        principal.AddComponent<OldGames>();
        SecretCode secretCode = principal.AddComponent<SecretCode>();
        principal.AddComponent<Analiticas>();
        principal.AddComponent<HighScores>();
        DisplayHighscores display = principal.AddComponent<DisplayHighscores>();
        principal.AddComponent<ShareImageCanvas>();

        // SONIDOS
        Transform sonidos = Nuevo("Sonidos", principal.transform).transform;
        juego.SFXClick = Sonido("SFXClick", sonidos);
        juego.SFXComplete = Sonido("SFXComplete", sonidos);
        juego.SFXPista = Sonido("SFXPista", sonidos);
        juego.SFXWrong = Sonido("SFXWrong", sonidos);
        juego.SFXClickLetra = Sonido("SFXClickLetra", sonidos);
        juego.SFXBorrar = Sonido("SFXBorrar", sonidos);
        juego.SFXWhoosh = Sonido("SFXWhoosh", sonidos);
        // SecretCode shares juego's click, complete and wrong AudioSources; only the clock sound
        // is its own.
        secretCode.sfxClick = juego.SFXClick;
        secretCode.sfxClock = Sonido("sfxClock", sonidos);
        secretCode.sfxCorrect = juego.SFXComplete;
        secretCode.sfxWrong = juego.SFXWrong;

        // PANELES GENERALES: 0 título, 1 packs, 2 grid del pack, 3 nivel, 4 barra superior
        juego.panelGeneral = new RectTransform[5];
        string[] nombresPanel = { "panelTitulo", "panelPacks", "panelGrid", "panelNivel", "panelSuperior" };
        for (int i = 0; i < juego.panelGeneral.Length; i++)
        {
            // Only index 0, panelTitulo, starts active.
            juego.panelGeneral[i] = (RectTransform)Nuevo(nombresPanel[i], canvas, i == 0).transform;
        }
        juego.panelGeneral[1].gameObject.AddComponent<ScrollRect>();
        juego.panelGeneral[2].gameObject.AddComponent<ScrollRect>();
        Transform titulo = juego.panelGeneral[0], packs = juego.panelGeneral[1], grid = juego.panelGeneral[2];
        Transform nivel = juego.panelGeneral[3], superior = juego.panelGeneral[4];

        // POPUPS
        juego.panelIdioma = Nuevo("panelIdioma", canvas, false);
        Transform zoom = Nuevo("panelZoom", canvas, false).transform;
        juego.sendEmailPopUp = Nuevo("panelEmail", canvas, false);
        juego.panelAddPista = Nuevo("panelAddPista", canvas, false);
        juego.panelRewardX4 = Nuevo("panelRewardX4", canvas, false);
        juego.panelRewardX2 = Nuevo("panelRewardX2", canvas, false);
        juego.panelPedirRate = Nuevo("panelPedirRate", canvas, false);
        juego.panelUnlockPackHelp = Nuevo("panelUnlockPackHelp", canvas, false);
        juego.panelScores = Nuevo("panelScores", canvas, false);
        secretCode.panelCodigo = Nuevo("panelCodigo", canvas, false);

        // TÍTULO
        gameData.botonStartInicial = BotonConTexto("botonStart", "botonStartInicial", titulo, juego.EntrarALosPacks);
        GameObject botonOpciones = Boton("botonOpciones", titulo, juego.AbrirOpcionesIdioma).gameObject;
        Boton("botonHallOfFame", titulo, juego.EntrarAHighscores);
        Boton("botonRate", titulo, juego.BotonRate);

        // The minigame hangs under the title panel, so it is hidden together with it.
        // Program.Pantalla finds it by this exact name.
        SubTitleMinigame minijuego = Nuevo("SubTitleMinigame", titulo).AddComponent<SubTitleMinigame>();
        minijuego.gameObject.AddComponent<AudioSource>();
        minijuego.bloqueoPopUp = juego.panelIdioma;
        minijuego.botonOpciones = botonOpciones;
        minijuego.botonBasura = (RectTransform)Imagen("botonBasura", titulo, false).transform;
        minijuego.botonBasura.position = new Vector3(20f, -40f, 0f);
        // The options button is moved onto the same spot as the hidden trash image, (20, -40).
        botonOpciones.transform.position = minijuego.botonBasura.position;
        minijuego.pistaPopUpSFX = juego.SFXPista;
        // The curve overshoots to 1.2 at its midpoint and settles at 1 at the end.
        minijuego.spawnBounceAnimCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 1.2f), new Keyframe(1f, 1f));
        minijuego.listaColores = new[] { new Color(0.9f, 0.3f, 0.3f), new Color(0.3f, 0.6f, 0.9f), new Color(0.95f, 0.8f, 0.2f), new Color(0.4f, 0.76f, 0.37f) };
        // The template stays at the scene root, outside the Canvas, with an Image and a child
        // named "Texto" like the pieces below.
        GameObject prefab = new GameObject("prefabLetra");
        prefab.AddComponent<Image>();
        Texto("Texto", prefab.transform);
        minijuego.prefabLetra = prefab;
        minijuego.listaLetras = new List<RectTransform>();
        // There is one piece per letter of "QUIZ". The colour index i % 4 gives each of the four
        // pieces its own colour, and x = -12 + 8i places them at -12, -4, 4 and 12 on y = 20.
        string letrasTitulo = "QUIZ";
        for (int i = 0; i < letrasTitulo.Length; i++)
        {
            GameObject pieza = Nuevo("Letra" + letrasTitulo[i], minijuego.transform);
            pieza.AddComponent<Image>().color = minijuego.listaColores[i % minijuego.listaColores.Length];
            Texto("Texto", pieza.transform).text = letrasTitulo[i].ToString();
            pieza.transform.position = new Vector3(-12f + 8f * i, 20f, 0f);
            minijuego.listaLetras.Add((RectTransform)pieza.transform);
        }

        // IDIOMAS: las banderas en el orden English, Spanish, French, Italian, Portuguese
        Transform idioma = juego.panelIdioma.transform;
        gameData.cabeceraLanguage = Texto("cabeceraLanguage", idioma);
        string[] idiomas = { "English", "Spanish", "French", "Italian", "Portuguese" };
        gameData.botonesIdiomas = new Image[idiomas.Length];
        foreach (string nombreIdioma in idiomas)
        {
            // IndexOf gives each flag the slot matching its position in idiomas. Each lambda
            // captures that iteration's foreach variable, so every flag applies its own language.
            gameData.botonesIdiomas[System.Array.IndexOf(idiomas, nombreIdioma)] = Boton("bandera" + nombreIdioma, idioma, () => gameData.AplicarIdioma(nombreIdioma)).GetComponent<Image>();
        }
        gameData.idiomaSeleccionado = Texto("idiomaSeleccionado", idioma);
        gameData.sorryDescripcionIdioma = Texto("sorryDescripcionIdioma", idioma);
        gameData.tienesUnCodigo = BotonConTexto("botonCodigo", "tienesUnCodigo", idioma, secretCode.AbrirPanelCodigo);
        gameData.aceptarLanguage = BotonConTexto("botonCerrarIdioma", "aceptarLanguage", idioma, juego.CerrarOpcionesIdioma);

        // CÓDIGO SECRETO
        Transform codigo = secretCode.panelCodigo.transform;
        gameData.cabeceraCodigo = Texto("cabeceraCodigo", codigo);
        secretCode.inputText = Campo("inputCodigo", codigo, 0, "inputCodigoTexto");
        Boton("botonVerificarCodigo", codigo, secretCode.VerificarCodigo);
        Boton("botonCerrarCodigo", codigo, secretCode.BotonCerrarPanel);
        // The three outcome objects are children of conclusion, so none of them shows until
        // conclusion is activated. The close button is a sibling of theirs.
        secretCode.conclusion = Nuevo("conclusion", codigo, false);
        secretCode.conclusionVerified = Nuevo("conclusionVerified", secretCode.conclusion.transform);
        secretCode.conclusionVerifiedTexto = Texto("conclusionVerifiedTexto", secretCode.conclusionVerified.transform);
        secretCode.conclusionDenied = Nuevo("conclusionDenied", secretCode.conclusion.transform);
        secretCode.conclusionRedeemed = Nuevo("conclusionRedeemed", secretCode.conclusion.transform);
        secretCode.conclusionRedeemedTexto = Texto("conclusionRedeemedTexto", secretCode.conclusionRedeemed.transform);
        Boton("botonCerrarConclusion", secretCode.conclusion.transform, secretCode.CerrarVerificacion);

        // BARRA SUPERIOR
        juego.textoTematicaSuperior = Texto("textoTematicaSuperior", superior);
        juego.mascaraEstrellaSuperior = (RectTransform)Nuevo("mascaraEstrellaSuperior", superior).transform;
        juego.textoEstrellaSuperior = Texto("textoEstrellaSuperior", superior);
        juego.textoPistasRestantes = Texto("textoPistasRestantes", superior);
        juego.textoPistasRestantesTransform = (RectTransform)juego.textoPistasRestantes.transform;
        juego.animPistaContador = juego.textoPistasRestantes.gameObject.AddComponent<Animator>();
        // The add-hint button starts hidden and becomes the first entry of juego.botonesAnuncios.
        Button botonAddPista = Boton("botonAddPista", superior, juego.BotonAddPista, false);
        gameData.miniBotonFreeHint = Texto("miniBotonFreeHint", botonAddPista.transform);
        Boton("botonBack", superior, juego.BotonBack);

        // PACKS
        int cantidadPacks = juego.cantidadDePacks;
        juego.barrasPack = new RectTransform[cantidadPacks];
        juego.bordeBotonPack = new Button[cantidadPacks];
        juego.iconoPack = new Image[cantidadPacks];
        juego.iconitoPack = new Image[cantidadPacks];
        juego.textoPack = new Text[cantidadPacks];
        // The same array is shared, so texts set through gameData.titulosPack are the ones Juego
        // holds in textoPack.
        gameData.titulosPack = juego.textoPack;
        juego.barraGeneralPack = new GameObject[cantidadPacks];
        juego.candadoPacks = new GameObject[cantidadPacks];
        juego.estrellasNecesariasPorPackText = new Text[cantidadPacks];
        juego.estrellasNecesariasFill = new Image[cantidadPacks];
        // Pack 0 gets no ad-lock button, so this array has one slot fewer and pack i's button is
        // stored at i - 1.
        juego.botonesAnunciosCandado = new GameObject[cantidadPacks - 1];
        for (int i = 0; i < cantidadPacks; i++)
        {
            // A per-iteration copy is captured; capturing i directly would make every pack button
            // enter the pack numbered cantidadDePacks.
            int numeroPack = i;
            Button pack = Boton("pack" + i, packs, () => juego.EntrarAlPack(numeroPack));
            juego.bordeBotonPack[i] = pack;
            juego.iconoPack[i] = Imagen("iconoPack" + i, pack.transform);
            // The tint shifts with the index; pack 2, for example, gets (0.3, 0.5, 0.8).
            juego.iconoPack[i].color = new Color(0.2f + 0.05f * i, 0.5f, 0.9f - 0.05f * i);
            juego.iconitoPack[i] = Imagen("iconitoPack" + i, pack.transform);
            juego.textoPack[i] = Texto("titulosPack" + i, pack.transform);
            // La barra del pack 0 empieza activa: ese pack nunca está bloqueado.
            juego.barraGeneralPack[i] = Nuevo("barraGeneralPack" + i, pack.transform, i == 0);
            // The chain is barraGeneralPack, then fondoBarraPack, then barrasPack, so hiding
            // barraGeneralPack hides the whole bar.
            juego.barrasPack[i] = (RectTransform)Nuevo("barrasPack" + i, Nuevo("fondoBarraPack" + i, juego.barraGeneralPack[i].transform).transform).transform;
            juego.candadoPacks[i] = Nuevo("candadoPacks" + i, pack.transform);
            juego.estrellasNecesariasPorPackText[i] = Texto("estrellasNecesariasPorPackText" + i, juego.candadoPacks[i].transform);
            juego.estrellasNecesariasFill[i] = Imagen("estrellasNecesariasFill" + i, juego.candadoPacks[i].transform);
            if (i > 0)
            {
                // The hidden ad-lock button calls the same EntrarAlPack with the same index as the
                // pack button itself.
                Button candado = Boton("botonAnuncioCandado" + i, pack.transform, () => juego.EntrarAlPack(numeroPack), false);
                Imagen("iconoAnuncioCandado" + i, candado.transform);
                Nuevo("unlockTextCandado" + i, candado.transform, false).AddComponent<Text>();
                juego.botonesAnunciosCandado[i - 1] = candado.gameObject;
            }
        }

        // GRID DEL PACK
        juego.botonesNiveles = new Image[30];
        juego.estrellasNiveles = new GameObject[juego.botonesNiveles.Length];
        for (int i = 0; i < juego.botonesNiveles.Length; i++)
        {
            int numeroImagen = i;
            Button botonNivel = Boton("nivel" + i, grid, () => juego.EntrarAlNivel(numeroImagen));
            juego.botonesNiveles[i] = botonNivel.GetComponent<Image>();
            juego.estrellasNiveles[i] = Imagen("estrellasNiveles" + i, botonNivel.transform, false).gameObject;
        }

        // NIVEL
        juego.imagenGrandeParaJugar = Boton("imagenGrandeParaJugar", nivel, juego.ZoomInImage).GetComponent<Image>();
        juego.imagenGrandeTransicion = new RectTransform[2];
        for (int i = 0; i < juego.imagenGrandeTransicion.Length; i++)
        {
            juego.imagenGrandeTransicion[i] = (RectTransform)Imagen("imagenGrandeTransicion" + i, nivel, false).transform;
        }
        juego.botonImagenIzquierda = Boton("botonImagenIzquierda", nivel, juego.BotonImagenIzquierda).gameObject;
        juego.botonImagenDerecha = Boton("botonImagenDerecha", nivel, juego.BotonImagenDerecha).gameObject;
        juego.estrellaEsquinaImagen = Imagen("estrellaEsquinaImagen", nivel, false).gameObject;
        juego.animEstrella = Nuevo("animEstrella", nivel, false).AddComponent<Animator>();
        Boton("botonShare", nivel, juego.BotonShare);

        // 27 huecos en 3 filas de 9: cada hueco es un botón con letraPista de hijo 0 y huecoLetra de hijo 1
        juego.huecoLetra = new Text[27];
        juego.letraPista = new Text[juego.huecoLetra.Length];
        juego.objetoGuion = new RectTransform[2];
        for (int fila = 0; fila < 3; fila++)
        {
            Transform filaHuecos = Nuevo("filaHuecos" + fila, nivel).transform;
            filaHuecos.localPosition = new Vector3(0f, -100f * fila, 0f);
            for (int columna = 0; columna < 9; columna++)
            {
                int i = fila * 9 + columna;
                Button hueco = Boton("hueco" + i, filaHuecos, juego.DevolverLetra);
                hueco.transform.localPosition = new Vector3(80f * columna, 0f, 0f);
                juego.letraPista[i] = Texto("letraPista" + i, hueco.transform);
                juego.huecoLetra[i] = Texto("huecoLetra" + i, hueco.transform);
            }
            // el guion de una fila se coloca en coordenadas de su fila (la del hueco que lo precede)
            if (fila < 2) juego.objetoGuion[fila] = (RectTransform)Imagen("objetoGuion" + fila, filaHuecos, false).transform;
        }
        // All 21 letter buttons call PulsaTecla with no argument.
        juego.letrasElegibles = new Text[21];
        for (int i = 0; i < juego.letrasElegibles.Length; i++)
        {
            juego.letrasElegibles[i] = BotonConTexto("letra" + i, "letrasElegibles" + i, nivel, juego.PulsaTecla);
        }
        Boton("botonBorrar", nivel, juego.BotonBorrarLetras);
        juego.botonUsarPista = Boton("botonUsarPista", nivel, juego.BotonPista);
        juego.bombillitaBotonUsarPista = Imagen("bombillitaBotonUsarPista", juego.botonUsarPista.transform);
        gameData.textBigHint = Texto("textBigHint", juego.botonUsarPista.transform);
        // The red dot on the hint button starts hidden.
        juego.circulitoRojoEnBotonPista = Nuevo("circulitoRojoEnBotonPista", juego.botonUsarPista.transform, false);

        // ZOOM Y DESCRIPCIÓN (el padre de imagenZoom es el popup)
        juego.imagenZoom = Imagen("imagenZoom", zoom);
        juego.descripcionTituloText = Texto("descripcionTituloText", zoom);
        juego.descripcionText = Texto("descripcionText", zoom);
        // The description's hint button starts hidden, with its text child stored in gameData.
        juego.botonPistaDescripcion = Boton("botonPistaDescripcion", zoom, juego.VerAnuncioPistaDescripcion, false).gameObject;
        gameData.textBigHintDesc = Texto("textBigHintDesc", juego.botonPistaDescripcion.transform);
        gameData.botonDescripcionMal = BotonConTexto("botonDescripcionMal", "botonDescripcionMalTexto", zoom, juego.SendEmailPopUp);
        Boton("botonCerrarZoom", zoom, juego.ZoomOutImage);

        Transform email = juego.sendEmailPopUp.transform;
        gameData.sendEmailTitulo = Texto("sendEmailTitulo", email);
        gameData.sendEmailCuerpo = Texto("sendEmailCuerpo", email);
        Boton("botonEnviarEmail", email, juego.SendEmail);
        Boton("botonCerrarEmail", email, juego.CloseSendEmailPopUp);

        // POPUPS DE ANUNCIOS: sus botones de vídeo solo se ven con un vídeo cargado
        Transform addPista = juego.panelAddPista.transform;
        gameData.oops = Texto("oops", addPista);
        gameData.youHaveNoMoreHint = Texto("youHaveNoMoreHint", addPista);
        gameData.giveMethoseHints = BotonConTexto("botonAddPistaPopUp", "giveMethoseHints", addPista, juego.BotonAddPistaPopUp, false);
        Boton("botonCerrarAddPista", addPista, juego.BotonCerrarAddPistaPopUp);

        Transform rewardX4 = juego.panelRewardX4.transform;
        gameData.dailyGift = Texto("dailyGift", rewardX4);
        gameData.youRecieved5Hint = Texto("youRecieved5Hint", rewardX4);
        gameData.Get4xReward = BotonConTexto("botonRewardX4", "Get4xReward", rewardX4, juego.RewardPistasX4, false);
        Boton("botonCerrarRewardX4", rewardX4, juego.CloseRewardPistasX4);

        Transform rewardX2 = juego.panelRewardX2.transform;
        gameData.packRewardX2Titulo = Texto("packRewardX2Titulo", rewardX2);
        gameData.packRewardX2Cuerpo = Texto("packRewardX2Cuerpo", rewardX2);
        gameData.packRewardX2Ok = BotonConTexto("botonRewardX2", "packRewardX2Ok", rewardX2, juego.RewardPistasX2, false);
        Boton("botonCerrarRewardX2", rewardX2, juego.CloseRewardPistasX2);

        Transform unlock = juego.panelUnlockPackHelp.transform;
        gameData.needHelp = Texto("needHelp", unlock);
        gameData.watchAdReduce5 = Texto("watchAdReduce5", unlock);
        juego.packStarReductionText = Texto("packStarReductionText", unlock);
        gameData.letsDoIt = BotonConTexto("botonReducePackCost", "letsDoIt", unlock, juego.ReducePackCost, false);
        Boton("botonCerrarUnlockPackHelp", unlock, juego.CloseUnlockPackHelp);

        // The five ad buttons are collected here; for the four built with BotonConTexto, the
        // Text's parent is the button itself.
        juego.botonesAnuncios = new[] { botonAddPista.gameObject, gameData.giveMethoseHints.transform.parent.gameObject,
            gameData.Get4xReward.transform.parent.gameObject, gameData.packRewardX2Ok.transform.parent.gameObject, gameData.letsDoIt.transform.parent.gameObject };

        Transform rate = juego.panelPedirRate.transform;
        gameData.heyThere = Texto("heyThere", rate);
        gameData.areYouEnjoying = Texto("areYouEnjoying", rate);
        gameData.sure = BotonConTexto("botonPedirRate", "sure", rate, juego.PedirRate);
        Boton("botonCerrarPedirRate", rate, juego.ClosePedirRate);

        // HALL DE LA FAMA: nick, confirmación y lista
        Transform scores = juego.panelScores.transform;
        gameData.hallOfFameTitle = Texto("hallOfFameTitle", scores);
        juego.pantallaAvisoNick1 = Nuevo("pantallaAvisoNick1", scores, false);
        Transform aviso1 = juego.pantallaAvisoNick1.transform;
        gameData.weFoundABraveGamer = Texto("weFoundABraveGamer", aviso1);
        gameData.weHighlyRecomendTwitterName = Texto("weHighlyRecomendTwitterName", aviso1);
        // The typed text becomes juego.textoNick, and the placeholder is stored both as
        // gameData.enterNickNamePlaceHolder and as juego.cajetinNick.
        InputField campoNick = Campo("inputNick", aviso1, 15, "textoNick");
        juego.textoNick = campoNick.textComponent;
        gameData.enterNickNamePlaceHolder = Texto("enterNickNamePlaceHolder", campoNick.transform);
        campoNick.placeholder = gameData.enterNickNamePlaceHolder;
        juego.cajetinNick = gameData.enterNickNamePlaceHolder;
        // Every edit calls DetectarSiYaPusoNick. botonAceptarNick1 starts non-interactable, so the
        // host's screen listing does not show it as tappable until it is enabled.
        campoNick.onValueChanged.AddListener(texto => juego.DetectarSiYaPusoNick());
        juego.botonAceptarNick1 = Boton("botonAceptarNick1", aviso1, () => juego.PasarVentanaNick(2));
        juego.botonAceptarNick1.interactable = false;
        Boton("botonCerrarAvisoNick1", aviso1, () => juego.PasarVentanaNick(0));

        juego.pantallaAvisoNick2 = Nuevo("pantallaAvisoNick2", scores, false);
        Transform aviso2 = juego.pantallaAvisoNick2.transform;
        gameData.confirmation = Texto("confirmation", aviso2);
        juego.parrafadaNick1 = Texto("parrafadaNick1", aviso2);
        juego.parrafadaNick2 = Texto("parrafadaNick2", aviso2);
        Boton("botonGuardarNick", aviso2, juego.GuardarNick);
        Boton("botonCambiarNick", aviso2, () => juego.PasarVentanaNick(1));

        juego.pantallaScores = Nuevo("pantallaScores", scores, false);
        Transform pantallaScores = juego.pantallaScores.transform;
        gameData.tryingToConnect = Texto("tryingToConnect", pantallaScores);
        // DisplayHighscores writes the ranking into the very Text that GameData fills with the
        // connecting message.
        display.textoPuntuaciones = gameData.tryingToConnect;
        juego.tuPuntuacion = Texto("tuPuntuacion", pantallaScores);
        gameData.completeWholeQuizToJoin = Texto("completeWholeQuizToJoin", pantallaScores);
        Boton("botonCerrarScores", pantallaScores, () => juego.PasarVentanaNick(0));

        // The main object is returned; the host ignores it.
        return principal;
    }
}
