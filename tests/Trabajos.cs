using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test a job of the game, played from the start through the scene's buttons.</summary>
public class Trabajos : Partida
{
    /// <summary>
    /// Language button colours: green for the selected language, grey for each of the others.
    /// </summary>
    static readonly Color Verde = new Color(0.4f, 0.76f, 0.37f), Gris = new Color(0.62f, 0.62f, 0.62f);

    [Fact]
    public void LaunchFillsTextsLoadsImagesAndRequestsAds()
    {
        // A Spanish system locale selects Spanish texts, and Spanish is the second language
        // button.
        Arrancar("es_ES.UTF-8");

        Assert.True(Visible("panelTitulo"));
        Assert.False(Visible("panelPacks"));
        Assert.Equal("JUGAR!", Texto("botonStartInicial"));
        Assert.Equal("ENTRENAMIENTO", J.textoPack[0].text);
        Assert.Equal(Verde, D.botonesIdiomas[1].color);
        Assert.Equal(Gris, D.botonesIdiomas[0].color);
        // A new save starts with 10 hints and records today as its first day.
        Assert.Equal("10", J.textoPistasRestantes.text);
        Assert.Equal(DateTime.Today.ToString(), PlayerPrefs.GetString("diaDeInicio"));
        // 480 levels, 30 per pack, fill the 16 packs, and pack 15 needs 430 stars.
        Assert.Equal(480, J.levelSaves.Count);
        Assert.Equal("430", J.estrellasNecesariasPorPackText[15].text);
        Assert.Contains("[Ads] banner requested", salida.ToString());
        Assert.Contains("[Ads] rewarded video requested", salida.ToString());
        Assert.Contains("[Ads] interstitial requested", salida.ToString());
    }

    [Fact]
    public void ChosenLanguageChangesTextsAndPersists()
    {
        Arrancar();
        Tap("botonOpciones");
        Tap("banderaFrench");

        // French is the third language button.
        Assert.Equal("FRANÇAIS SÉLECTIONNÉ", Texto("idiomaSeleccionado"));
        Assert.Equal("PRACTIQUE", J.textoPack[0].text);
        Assert.Equal(Verde, D.botonesIdiomas[2].color);
        Assert.Equal(Gris, D.botonesIdiomas[0].color);

        // Choosing the active language again rewrites nothing.
        Go("idiomaSeleccionado").GetComponent<Text>().text = "x";
        Tap("banderaFrench");
        Assert.Equal("x", Texto("idiomaSeleccionado"));

        // The saved choice beats the Spanish locale at the next launch.
        Arrancar("es_ES.UTF-8");
        Assert.Equal("JOUER!", Texto("botonStartInicial"));
    }

    [Fact]
    public void ScreensChangeByButtonsAndTheBackKey()
    {
        Arrancar();
        AbrirNivel(0, 3);
        Assert.True(Visible("panelNivel") && Visible("panelSuperior"));

        // With the zoom open, Escape closes only the zoom and leaves the level open.
        Tap("imagenGrandeParaJugar");
        Escape();
        Assert.False(Visible("panelZoom"));
        Assert.True(Visible("panelNivel"));

        // Escape and botonBack move one screen back at a time: level to grid, grid to packs, packs
        // to title, where the top bar is hidden.
        Escape();
        Assert.True(Visible("panelGrid"));
        Tap("botonBack");
        Assert.True(Visible("panelPacks"));
        Escape();
        Assert.True(Visible("panelTitulo"));
        Assert.False(Visible("panelSuperior"));
    }

    [Fact]
    public void PacksUnlockByTotalStars()
    {
        foreach (string imagen in Imagenes.Take(10)) Guardar(imagen, 1);
        Arrancar();
        Tap("botonStart");

        // The top counter on the packs screen shows total stars out of all 480.
        Assert.Equal("10 / 480", Texto("textoEstrellaSuperior"));
        // Ten stars unlock pack 1, which now shows its progress bar, while pack 2 stays locked,
        // half filled and greyed.
        Assert.False(Visible("candadoPacks1"));
        Assert.True(Visible("barraGeneralPack1"));
        Assert.True(Visible("candadoPacks2"));
        Assert.Equal(0.5f, J.estrellasNecesariasFill[2].fillAmount);
        Assert.Equal(new Color(0.2f, 0.2f, 0.2f, 0.4f), J.textoPack[2].color);

        // Tapping a locked pack stays on the packs screen.
        Tap("pack2");
        Assert.True(Visible("panelPacks"));
        Tap("pack1");
        Assert.True(Visible("panelGrid"));
    }

    [Fact]
    public void SolvingSavesTheStarAndMovesOn()
    {
        Arrancar();
        AbrirNivel(0, 0);
        string primera = Imagen;
        Escribir(Respuesta);
        Esperar(1f);

        // After 1 s every shown slot is green, and inside the pack the counter is out of its 30
        // levels.
        Assert.All(Enumerable.Range(0, 27).Where(i => Visible("hueco" + i)), i => Assert.Equal(new Color(0.14f, 0.65f, 0.18f), J.huecoLetra[i].color));
        Assert.Equal(1, PlayerPrefs.GetInt(primera));
        Assert.Equal("1 / 30", Texto("textoEstrellaSuperior"));
        // One more second moves the level on to the next grid image.
        Esperar(1f);
        Assert.Equal(J.botonesNiveles[1].sprite.name, Imagen);

        // Two more solves make three, which take the hint count from 10 to 11.
        for (int i = 0; i < 2; i++) { Escribir(Respuesta); Esperar(2f); }
        Assert.Equal(11, Pistas);
    }

    [Fact]
    public void HintRevealsALetterAndIsKeptOnReentry()
    {
        Arrancar();
        AbrirNivel(0, 0);
        Tap("botonUsarPista");

        // One hint spent from 10 leaves 9, and exactly one shown slot shows a revealed letter.
        Assert.Equal(9, Pistas);
        int revelada = Enumerable.Range(0, 27).Single(i => J.letraPista[i].enabled && Visible("hueco" + i));
        // The revealed letter is still there after the level is left and reopened.
        Escape();
        Tap("nivel0");
        Assert.True(J.letraPista[revelada].enabled);

        // k counts the shown slots before the revealed one; typing the answer's first k + 1
        // letters turns the revealed slot green.
        int k = Enumerable.Range(0, revelada).Count(i => Visible("hueco" + i));
        Escribir(Respuesta.Substring(0, k + 1));
        Assert.Equal(new Color(0.14f, 0.65f, 0.18f), J.huecoLetra[revelada].color);
    }

    [Fact]
    public void WithNoHintsLeftTheAdPopupIsOffered()
    {
        // A save with 0 hints, so using a hint offers the ad popup instead.
        Guardar("cantidadPistasRestantes", 0);
        Arrancar();
        Esperar(1.5f);
        AbrirNivel(0, 0);
        Tap("botonUsarPista");

        Assert.True(Visible("panelAddPista"));
        Tap("botonAddPistaPopUp");
        Esperar(2f);
        // The ad adds 5 hints, and the popup closes.
        Assert.Equal(5, Pistas);
        Assert.False(Visible("panelAddPista"));
    }

    [Fact]
    public void ZoomShowsTheLevelCodeThenTheDescriptionByVideoOrSolving()
    {
        Arrancar("es_ES.UTF-8");
        Esperar(1.5f);
        AbrirNivel(0, 6);
        Tap("imagenGrandeParaJugar");

        // Level 6 of the grid shows in its code as 07; the description stays hidden until
        // botonPistaDescripcion is tapped.
        Assert.Equal("NIVEL - 1x07", Texto("descripcionTituloText"));
        Assert.False(J.descripcionText.enabled);
        GameInfo juego = Go("GameController").GetComponent<GameContainer>().gameList[Imagen.Substring(Imagen.IndexOf('_') + 1)];
        Tap("botonPistaDescripcion");
        Assert.Equal(juego.ESdescripcion, Texto("descripcionText"));

        Tap("botonCerrarZoom");
        // Once the level is solved, the zoom shows the Spanish title in place of the level code.
        Escribir(Respuesta);
        Tap("imagenGrandeParaJugar");
        Assert.Equal(juego.EStitulo, Texto("descripcionTituloText"));
    }

    [Fact]
    public void FreeHintVideoAndPackCostReductionKeptAcrossLaunches()
    {
        Arrancar();
        Tap("botonStart");
        // The free-hint button is hidden at first and shows by 1.5 s.
        Assert.False(Visible("botonAddPista"));
        Esperar(1.5f);
        Tap("botonAddPista");
        Esperar(2f);
        // 10 plus the video's 5 gives 15; the button then stays hidden until 6.5 s more have
        // passed.
        Assert.Equal(15, Pistas);
        Assert.False(Visible("botonAddPista"));
        Esperar(6.5f);
        Assert.True(Visible("botonAddPista"));

        Tap("pack1");
        // Pack 1's cost is halved from 10 to 5, and the new cost is still shown after a relaunch.
        Assert.Equal("10 > 5", Texto("packStarReductionText"));
        Tap("botonReducePackCost");
        Assert.Equal("5", Texto("estrellasNecesariasPorPackText1"));

        Arrancar();
        Tap("botonStart");
        Assert.Equal("5", Texto("estrellasNecesariasPorPackText1"));
    }

    [Fact]
    public void InterstitialEvery420sDestroyedAfter60sAndBannerRaisesTheCamera()
    {
        Arrancar();
        Esperar(0.5f);
        // The banner raises the camera viewport by 150 of 1920 units.
        Assert.Equal(150f / 1920f, Camera.main.rect.y, 4);

        AbrirNivel(0, 0);
        Assert.DoesNotContain("interstitial shown", salida.ToString());
        // The first one waits 300 s more while the rate prompt is pending.
        Esperar(720f);
        // After 720 s, changing the image shows the first interstitial, and a second change right
        // after does not show another.
        Tap("botonImagenDerecha");
        Assert.Contains("interstitial shown", salida.ToString());
        Tap("botonImagenDerecha");
        Assert.Single(salida.ToString().Split('\n'), l => l.Contains("interstitial shown"));
        // 71 s later, past the 60 s limit, the interstitial is destroyed and a new one requested,
        // making two requests in all.
        Esperar(71f);
        Assert.Contains("interstitial destroyed", salida.ToString());
        Assert.Equal(2, salida.ToString().Split('\n').Count(l => l.Contains("interstitial requested")));
    }

    [Fact]
    public void RatePromptAfter12SolvesShareAndEmail()
    {
        Arrancar();
        Tap("botonRate");
        Assert.Contains("[Analytics] RateBotoncito", salida.ToString());
        AbrirNivel(0, 0);
        Tap("botonShare");
        Assert.Contains("[Share] I'm stucked at this level", salida.ToString());

        Tap("imagenGrandeParaJugar");
        Tap("botonDescripcionMal");
        // The level code is the image name's first four characters, sent URL-encoded between
        // brackets in the mail body.
        string codigo = Imagen.Substring(0, 4);
        Tap("botonEnviarEmail");
        Assert.Contains("[OpenURL] mailto:soporte@contacto.example?subject=User%20review", salida.ToString());
        Assert.Contains("%5B0x" + System.Net.WebUtility.UrlEncode(codigo) + "%5D", salida.ToString());
        Tap("botonCerrarZoom");

        // Eleven solves (each followed by 2 s to move on) leave no rate prompt; the twelfth brings
        // it up.
        for (int i = 0; i < 11; i++) { Escribir(Respuesta); Esperar(2f); }
        Assert.False(Visible("panelPedirRate"));
        Escribir(Respuesta);
        Assert.True(Visible("panelPedirRate"));
        // Accepting opens the store page, closes the prompt and marks it as shown.
        Tap("botonPedirRate");
        Assert.Contains("[OpenURL] https://play.google.com/store/apps/details?id=", salida.ToString());
        Assert.False(Visible("panelPedirRate"));
        Assert.Equal(1, PlayerPrefs.GetInt("avisoPedirRateYaMostrado"));
    }

    [Fact]
    public void NicknameThenTheLastStarPublishesTheScoreOnce()
    {
        // Saves every image but the last; 135 saved minutes show as 2:15h.
        foreach (string imagen in Imagenes.Take(479)) Guardar(imagen, 1);
        Guardar("tiempoTotal", 135);
        Arrancar();
        Tap("botonHallOfFame");
        Assert.True(Visible("pantallaAvisoNick1"));
        // Accept cannot be tapped while the nickname is empty.
        Assert.False(Motor.Pulsar(Go("botonAceptarNick1")));
        Go("inputNick").GetComponent<InputField>().text = "ANA";
        Tap("botonAceptarNick1");
        Assert.Contains("ANA", Texto("parrafadaNick2"));
        Tap("botonGuardarNick");
        Assert.Equal("Your time - 2:15h", Texto("tuPuntuacion"));
        // Only the connecting text shows, because nothing has been published before the last star.
        Assert.Equal("Trying to connect to the internet...", Texto("tryingToConnect"));
        Tap("botonCerrarScores");

        Tap("botonStart");
        Tap("pack15");
        // Solving the last image opens the scores within 1.5 s and publishes: the list shows ANA
        // in first place.
        Tap("nivel" + Posicion(Imagenes[479]));
        Escribir(Respuesta);
        Esperar(1.5f);

        Assert.True(Visible("pantallaScores"));
        Assert.Equal("1. ANA - 2:15h", Texto("tryingToConnect"));
        Assert.Equal(1, PlayerPrefs.GetInt("HighscorePublicada"));
    }

    [Fact]
    public void DownloadedCodeGivesItsHints()
    {
        Arrancar();
        Esperar(0.5f);
        // Lower case is enough: 25 hints are announced, and after closing and 6 s they bring 10 to
        // 35, with the code panel closed as well.
        Canjear("navidad");

        Assert.True(Visible("conclusionVerified"));
        Assert.Equal("You've recieved 25 hints!", Texto("conclusionVerifiedTexto"));
        Tap("botonCerrarConclusion");
        Esperar(6f);
        Assert.Equal(35, Pistas);
        Assert.False(Visible("panelCodigo"));
    }

    [Fact]
    public void LevelsSolvedInTheOldVersionAreMarked()
    {
        // One old-version key is enough for the game to mark 3_HALO and count 3 stars.
        Guardar("savesEstrellasGrid0x17", 1);
        Arrancar();
        Tap("botonStart");

        Assert.Equal(1, PlayerPrefs.GetInt("3_HALO"));
        Assert.Equal("3 / 480", Texto("textoEstrellaSuperior"));
    }

    [Fact]
    public void LetterPiecesDragDuplicateAndTrash()
    {
        Arrancar();
        Esperar(0.2f);
        // The letter pieces are found on screen through the camera, so the mouse calls can aim at
        // them.
        SubTitleMinigame toy = Go("SubTitleMinigame").GetComponent<SubTitleMinigame>();
        Vector3 q = Camera.main.WorldToScreenPoint(toy.listaLetras[0].position);
        Vector3 bin = Camera.main.WorldToScreenPoint(toy.botonBasura.position);

        // While a piece is dragged 200 pixels down, the bin replaces the options button, and the
        // piece stays where it is dropped.
        Motor.RatonAbajo(q.x, q.y);
        Motor.RatonMover(q.x, q.y - 200);
        Assert.True(Visible("botonBasura"));
        Assert.False(Visible("botonOpciones"));
        Motor.RatonArriba();
        Assert.True(Visible("botonOpciones"));
        Vector3 movida = Camera.main.WorldToScreenPoint(toy.listaLetras[0].position);
        Assert.Equal(q.y - 200, movida.y, 1);
        // a tap puts the finger on its button, not on the piece last dragged
        Tap("botonHallOfFame");
        Tap("botonCerrarAvisoNick1");
        // The tap on botonHallOfFame and the close of its notice leave the piece count at four.
        Assert.Equal(4, toy.listaLetras.Count);

        Esperar(0.5f);
        // Two quick taps on the moved piece add a copy of it: five pieces.
        for (int i = 0; i < 2; i++) { Motor.RatonAbajo(movida.x, movida.y); Motor.RatonArriba(); }
        Assert.Equal(5, toy.listaLetras.Count);

        // Piece 1, the U, is dragged through a midpoint onto the bin and removed.
        Vector3 u = Camera.main.WorldToScreenPoint(toy.listaLetras[1].position);
        Motor.RatonAbajo(u.x, u.y);
        Motor.RatonMover((u.x + bin.x) / 2, (u.y + bin.y) / 2);
        Motor.RatonMover(bin.x, bin.y);
        Motor.RatonArriba();
        Assert.Equal(4, toy.listaLetras.Count);
        Assert.DoesNotContain(toy.listaLetras, l => l.GetComponentInChildren<Text>().text == "U");

        // A double tap between the piece and its copy, nearer the copy, duplicates the copy.
        Esperar(0.5f);
        Vector3 entre = Camera.main.WorldToScreenPoint(toy.listaLetras[0].position * 0.4f + toy.listaLetras[3].position * 0.6f);
        for (int i = 0; i < 2; i++) { Motor.RatonAbajo(entre.x, entre.y); Motor.RatonArriba(); }
        Assert.Equal(5, toy.listaLetras.Count);

        // The copy, too, goes into the bin.
        Esperar(0.5f);
        Vector3 copia = Camera.main.WorldToScreenPoint(toy.listaLetras[4].position);
        Motor.RatonAbajo(copia.x, copia.y);
        Motor.RatonMover(bin.x, bin.y);
        Motor.RatonArriba();
        Assert.Equal(4, toy.listaLetras.Count);
    }

    [Fact]
    public void PlayTimeTicksEvery30sAndIsKept()
    {
        // With a nickname saved, botonHallOfFame shows the player's own time.
        Motor.Reiniciar();
        PlayerPrefs.SetString("Nickname", "ANA");
        Arrancar();
        // 61 s give two 30-second ticks, and a relaunch keeps counting from there: 31 s more make
        // three, shown as 3 m.
        Esperar(61f);
        Assert.Equal(2, PlayerPrefs.GetInt("tiempoTotal"));

        Arrancar();
        Esperar(31f);
        Tap("botonHallOfFame");
        Assert.Equal("Your time - 3 m", Texto("tuPuntuacion"));
    }

    [Fact]
    public void AnalyticsEventsAreSent()
    {
        Arrancar();
        Esperar(1.5f);
        AbrirNivel(0, 0);
        Escribir(Respuesta);
        // The free-hint video is watched right after the solve, and analytics are then checked
        // after a long wait and a pause.
        Tap("botonAddPista");
        Esperar(120f);
        Motor.Pausa(true);

        string eventos = salida.ToString();
        Assert.Contains("[Analytics] RewardSumarPistas", eventos);
        Assert.Contains("[Analytics] TiempoDeSesion segundos=12", eventos);
        Assert.Contains("[Analytics] NivelesPorSesion niveles=1", eventos);
        Assert.Contains("[Analytics] AnunciosVistosEstaSesion anuncios=1", eventos);
    }

    [Fact]
    public void PreviousNextAndTheSlideAfterSolving()
    {
        Arrancar();
        AbrirNivel(0, 0);
        // The first image has no left arrow, and the arrows step one grid place at a time.
        Assert.False(Visible("botonImagenIzquierda"));
        Tap("botonImagenDerecha");
        Assert.Equal(J.botonesNiveles[1].sprite.name, Imagen);
        Tap("botonImagenIzquierda");
        Assert.Equal(J.botonesNiveles[0].sprite.name, Imagen);

        Escribir(Respuesta);
        // Frames run, up to 100, until the slide after the solve starts, so its two images can be
        // checked as the solved image and the next one.
        int fotogramas = 0;
        while (!Visible("imagenGrandeTransicion0") && fotogramas++ < 100) Motor.Fotograma();
        Assert.Equal(J.botonesNiveles[0].sprite.name, Go("imagenGrandeTransicion0").GetComponent<Image>().sprite.name);
        Assert.Equal(J.botonesNiveles[1].sprite.name, Go("imagenGrandeTransicion1").GetComponent<Image>().sprite.name);
        // 0.5 s later the slide is gone and the big image is shown again.
        Esperar(0.5f);
        Assert.False(Visible("imagenGrandeTransicion0"));
        Assert.True(J.imagenGrandeParaJugar.enabled);
    }
}
