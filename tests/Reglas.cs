using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules, branches and error paths the jobs rest on.</summary>
public class Reglas : Partida
{
    /// <summary>
    /// Slot letter colours this file compares against: red for every shown slot of a wrong answer,
    /// grey for the slot after one emptied by a tap.
    /// </summary>
    static readonly Color Rojo = Color.red, Gris = new Color(0.615f, 0.615f, 0.615f);

    [Fact]
    public void GameInfoReadsTaggedLinesAndFallsBackToEnglish()
    {
        // Only a reset and no scene: GameInfo is built straight from tagged lines, and a bare
        // GameData's idioma chooses the language it answers in.
        Motor.Reiniciar();
        GameData datos = new GameObject("datos").AddComponent<GameData>();
        // The untagged line is skipped and the repeated EN-TITLE keeps its later value, so the
        // English title ends as HALO 2; Spanish has only a description, Portuguese has nothing,
        // and Italian has only a title.
        GameInfo info = new GameInfo(new[] { "EN-TITLE: HALO", "ES-DESCRIPCION: Disparos.", "texto suelto", "EN-DESCRIPTION: Shooter.", "EN-TITLE: HALO 2", "IT-TITOLO: HALO IT" }, datos);

        // Spanish falls back to English for the missing title but uses its own description.
        datos.idioma = "Spanish";
        Assert.Equal("HALO 2", info.GetTitle());
        Assert.Equal("Disparos.", info.GetDescription());
        datos.idioma = "Portuguese";
        Assert.Equal("HALO 2", info.GetTitle());
        Assert.Equal("Shooter.", info.GetDescription());
        // For Italian, GetTitle still answers the English title although ITtitolo holds the
        // Italian line, and the French description, with no FR line, holds the English one.
        datos.idioma = "Italian";
        Assert.Equal("HALO 2", info.GetTitle());
        Assert.Equal("HALO IT", info.ITtitolo);
        Assert.Equal("Shooter.", info.FRdescription);
    }

    [Fact]
    public void UnknownSystemLanguageShowsEnglishAndIsSaved()
    {
        // German has no texts, so the title shows the English START!, but the language name is
        // still saved and the first language button is the one marked green.
        Arrancar("de_DE.UTF-8");
        Assert.Equal("START!", Texto("botonStartInicial"));
        Assert.Equal("German", PlayerPrefs.GetString("idioma"));
        Assert.Equal(new Color(0.4f, 0.76f, 0.37f), D.botonesIdiomas[0].color);
    }

    /// <summary>Opens the image of this name, in a pack every star requirement of which is lifted.</summary>
    void AbrirImagen(int pack, string imagen)
    {
        // A requirement of 0 for this pack lets Tap open it at any star count; Posicion then finds
        // the grid button whose sprite has the wanted name.
        Guardar("estrellasNecesariasPorPack" + pack, 0);
        Arrancar();
        Tap("botonStart");
        Tap("pack" + pack);
        Tap("nivel" + Posicion(imagen));
    }

    [Fact]
    public void AnswerSlotsWrapWordsOverThreeLinesOfNine()
    {
        AbrirImagen(1, "1_FIVE NIGHTS AT FREDDYS");
        // Slots reads 27 slots as three lines of nine, '_' for an empty letter slot and '.' for a
        // hidden one: FIVE plus NIGHTS would need 4 + 1 + 6 = 11 slots, so NIGHTS AT starts line
        // two (6 + 1 + 2 = 9) and FREDDYS fills seven slots of line three.
        Assert.Equal("____....." + "______.__" + "_______..", Slots);
        Assert.False(Visible("objetoGuion0"));
    }

    [Fact]
    public void HyphenDrawsADashAfterTheFirstLine()
    {
        // Pack 15 is unlocked as well, because the second half of the test goes there for F-ZERO.
        Guardar("estrellasNecesariasPorPack15", 0);
        AbrirImagen(1, "1_COUNTER STRIKE");
        Assert.Equal("COUNTER-STRIKE", Titulo);
        // The hyphen breaks the title after COUNTER (7 slots), and STRIKE (6) goes to line two
        // with no gap slot for the hyphen itself.
        Assert.Equal("_______.." + "______..." + ".........", Slots);
        Assert.True(Visible("objetoGuion0"));
        // Slot 6 holds the last letter of COUNTER, and the dash must sit 60 units right of it at
        // the same height.
        Vector3 hueco = J.huecoLetra[6].transform.parent.position, guion = J.objetoGuion[0].position;
        Assert.Equal(hueco.x + 60f, guion.x, 3);
        Assert.Equal(hueco.y, guion.y, 3);

        // Respuesta drops the hyphen, so typing COUNTERSTRIKE solves and saves the star under the
        // image name.
        Escribir(Respuesta);
        Assert.Equal(1, PlayerPrefs.GetInt("1_COUNTER STRIKE"));

        // With one letter before the hyphen, the dash follows slot 0 rather than keeping its last place.
        Esperar(2f);
        // Escape leaves the level, botonBack leaves the grid, and pack 15 is then tapped from the
        // packs screen.
        Escape();
        Tap("botonBack");
        Tap("pack15");
        Tap("nivel" + Posicion("1_F-ZERO"));
        hueco = J.huecoLetra[0].transform.parent.position;
        guion = J.objetoGuion[0].position;
        Assert.Equal(hueco.x + 60f, guion.x, 3);
        Assert.Equal(hueco.y, guion.y, 3);
    }

    [Fact]
    public void SeparatorRunsAndSlashesLeaveEmptySlots()
    {
        Arrancar();
        GameContainer juegos = Go("GameController").GetComponent<GameContainer>();
        // The loaded titles are edited before any level is opened, giving one title with a space,
        // hyphen and space run and one with a slash.
        juegos.gameList["ARMS"].ENtitle = "AR - MS";
        juegos.gameList["INAZUMA ELEVEN"].ENtitle = "INAZUMA/ELEVEN";
        Tap("botonStart");
        Tap("pack0");
        Tap("nivel" + Posicion("1_ARMS"));
        // Each separator of the run takes a hidden slot, so AR - MS fits on one line as two
        // letters, three gaps and two letters.
        Assert.Equal("__...__.." + "........." + ".........", Slots);
        Escribir(Respuesta);
        Assert.Equal(1, PlayerPrefs.GetInt("1_ARMS"));

        Escape();
        Tap("nivel" + Posicion("1_INAZUMA ELEVEN"));
        // The slash breaks the words like a space: INAZUMA (7) and ELEVEN (6) cannot share nine
        // slots.
        Assert.Equal("_______.." + "______..." + ".........", Slots);
        Escribir(Respuesta);
        Assert.Equal(1, PlayerPrefs.GetInt("1_INAZUMA ELEVEN"));
    }

    [Fact]
    public void LeavingRightAfterASolveEndsItsGreenLetters()
    {
        // Leaves 0.3 s after the solve, while the solved letters are still animating, and opens
        // another level; 1 s later every slot must be back at scale one.
        AbrirImagen(0, "1_THE BINDING OF ISAAC");
        Escribir(Respuesta);
        Esperar(0.3f);
        Escape();
        Tap("nivel" + Posicion("1_ARMS"));
        Esperar(1f);
        Assert.All(J.huecoLetra, t => Assert.Equal(Vector3.one, t.transform.localScale));
    }

    [Fact]
    public void WrongAnswerTurnsRedAndAReturnedLetterGoesBack()
    {
        Arrancar();
        AbrirNivel(0, 0);
        string respuesta = Respuesta;
        string botones = string.Concat(J.letrasElegibles.Select(t => t.text));
        // Shifts every letter one place left, e.g. HALO becomes ALOH, so each letter is on a
        // button; if the shift gives the answer back (a title of one repeated letter), the first
        // letter becomes a button letter the answer lacks.
        string mal = string.Concat(respuesta.Select((c, i) => respuesta[(i + 1) % respuesta.Length]));
        if (mal == respuesta) mal = new string(botones.Except(respuesta).First(), 1) + respuesta.Substring(1);
        Escribir(mal);
        Esperar(1f);

        // After 1 s every shown slot is red and no star has been saved for the image.
        Assert.All(Enumerable.Range(0, 27).Where(i => Visible("hueco" + i)), i => Assert.Equal(Rojo, J.huecoLetra[i].color));
        Assert.Equal(0, PlayerPrefs.GetInt(Imagen));

        // Tapping the first filled slot empties it and returns its letter, so one more letter
        // button shows (21 minus the answer length, plus one) and the next slot is grey.
        int primero = Enumerable.Range(0, 27).First(i => Visible("hueco" + i));
        Tap("hueco" + primero);
        Assert.False(J.huecoLetra[primero].enabled);
        Assert.Equal(Gris, J.huecoLetra[primero + 1].color);
        Assert.Equal(21 - respuesta.Length + 1, Enumerable.Range(0, 21).Count(i => Visible("letra" + i)));

        // botonBorrar clears every slot; after 2 s all 21 buttons are back and no shown slot holds
        // a letter, so the right answer can be typed from the start.
        Tap("botonBorrar");
        Esperar(2f);
        Assert.Equal(21, Enumerable.Range(0, 21).Count(i => Visible("letra" + i)));
        Assert.DoesNotContain(J.huecoLetra, t => t.enabled && Visible("hueco" + Array.IndexOf(J.huecoLetra, t)));
        Escribir(respuesta);
        Assert.Equal(1, PlayerPrefs.GetInt(Imagen));
    }

    [Fact]
    public void HintPatternIsKeptPerImageAndDroppedWhenSolved()
    {
        Arrancar();
        AbrirNivel(0, 0);
        Tap("botonUsarPista");
        Tap("botonUsarPista");
        // The revealed pattern counts only shown slots, since hidden slots past the title play no
        // part.
        bool[] patron = J.letraPista.Select((t, i) => t.enabled && Visible("hueco" + i)).ToArray();
        Tap("botonImagenDerecha");
        Assert.DoesNotContain(Enumerable.Range(0, 27), i => J.letraPista[i].enabled && Visible("hueco" + i));
        Tap("botonImagenIzquierda");
        Assert.Equal(patron, J.letraPista.Select((t, i) => t.enabled && Visible("hueco" + i)).ToArray());
        // Two hints taken from the 10 a new save starts with leave 8, and moving away and back
        // spent none.
        Assert.Equal(8, Pistas);

        // After the solve and a zoom round trip, leaving and returning shows no hint letter: the
        // kept pattern was dropped when the level was solved.
        Escribir(Respuesta);
        Esperar(1f);
        Tap("imagenGrandeParaJugar");
        Tap("botonCerrarZoom");
        Tap("botonImagenDerecha");
        Tap("botonImagenIzquierda");
        Assert.DoesNotContain(Enumerable.Range(0, 27), i => J.letraPista[i].enabled && Visible("hueco" + i));
    }

    [Fact]
    public void PackUnlocksAtItsThresholdAndRightAfterACostReduction()
    {
        // Nine stars, one short of pack 1's cost of ten, keep it locked.
        foreach (string imagen in Imagenes.Take(9)) Guardar(imagen, 1);
        Arrancar();
        Tap("botonStart");
        Assert.True(Visible("candadoPacks1"));

        // After 1.5 s, tapping the locked pack offers the cost reduction; taking it unlocks the
        // pack at once, with 9 stars against the new cost of 5, and saves 5.
        Esperar(1.5f);
        Tap("pack1");
        Tap("botonReducePackCost");
        Assert.False(Visible("candadoPacks1"));
        Assert.False(Visible("unlockTextCandado1"));
        Assert.True(J.botonesAnunciosCandado[1].transform.GetChild(1).gameObject.activeSelf);
        Tap("pack1");
        Assert.True(Visible("panelGrid"));
        Assert.Equal(5, PlayerPrefs.GetInt("estrellasNecesariasPorPack1"));

        // Ten stars against a saved cost of 10 unlock the pack, so reaching the exact threshold is
        // enough.
        Guardar(Imagenes[9], 1);
        Guardar("estrellasNecesariasPorPack1", 10);
        Arrancar();
        Tap("botonStart");
        Assert.False(Visible("candadoPacks1"));
    }

    [Fact]
    public void SecretCodeRedeemedDeniedAndListParsing()
    {
        Arrancar();
        Esperar(0.5f);
        SecretCode codigos = Go("GameController").GetComponent<SecretCode>();
        Assert.Equal(new[] { "BIENVENIDO", "NAVIDAD" }, codigos.listaTextos);
        Assert.Equal(new[] { 10, 25 }, codigos.listaRewards);

        Canjear("nada");
        Assert.True(Visible("conclusionDenied"));
        Assert.False(Visible("conclusionVerified"));

        // Codes match regardless of case; once the panel is closed and 3 s have passed, the 10
        // hints are added to the 10 a new save has: 20.
        Canjear("Bienvenido");
        Assert.Equal("You've recieved 10 hints!", Texto("conclusionVerifiedTexto"));
        Escape();
        Esperar(3f);
        Assert.Equal(20, Pistas);

        // A second redemption is reported and adds nothing.
        Canjear("BIENVENIDO");
        Assert.True(Visible("conclusionRedeemed"));
        Assert.Equal("Already redeemed", Texto("conclusionRedeemedTexto"));
        Tap("botonCerrarConclusion");
        Esperar(3f);
        Assert.Equal(20, Pistas);

        // Closing the whole panel over a verified code still gives its hints.
        Canjear("NAVIDAD");
        Tap("botonCerrarCodigo");
        Esperar(6f);
        // 20 plus the 25 for NAVIDAD makes 45, although only the code panel was closed.
        Assert.Equal(45, Pistas);
    }

    [Fact]
    public void WithoutTheCodeListEveryCodeIsDenied()
    {
        // Nothing answers on loopback port 1, so both the code list download and the score server
        // calls fail.
        Environment.SetEnvironmentVariable("UNITY_WWW_BASE", "http://127.0.0.1:1");
        Arrancar();
        Esperar(0.5f);
        Canjear("NAVIDAD");
        Assert.True(Visible("conclusionDenied"));

        Tap("botonCerrarCodigo");
        Tap("botonCerrarIdioma");
        Tap("botonHallOfFame");
        Go("inputNick").GetComponent<InputField>().text = "ANA";
        Tap("botonAceptarNick1");
        Tap("botonGuardarNick");
        Esperar(0.5f);
        // With no server, the score screen keeps its connecting text.
        Assert.Equal("Trying to connect to the internet...", Texto("tryingToConnect"));
    }

    [Fact]
    public void ScoreIsPublishedOnlyOnceAndNeverWithoutANickname()
    {
        foreach (string imagen in Imagenes) Guardar(imagen, 1);
        Arrancar();
        Tap("botonStart");
        Tap("botonBack");
        Tap("botonHallOfFame");
        Assert.True(Visible("pantallaAvisoNick1"));
        Go("inputNick").GetComponent<InputField>().text = "ANA";
        // Emptying the nickname disables the accept button again, and the placeholder states the
        // 15-letter limit.
        Go("inputNick").GetComponent<InputField>().text = "";
        Assert.False(Go("botonAceptarNick1").GetComponent<Button>().interactable);
        Assert.Equal("Max. 15 letters...", Texto("enterNickNamePlaceHolder"));
        Esperar(0.5f);
        Assert.Equal(0, PlayerPrefs.GetInt("HighscorePublicada"));

        Go("inputNick").GetComponent<InputField>().text = "BEATRIZ CON NOMBRE LARGO";
        Tap("botonAceptarNick1");
        Tap("botonGuardarNick");
        Esperar(0.5f);
        // The nickname is cut to its first 15 characters, and the score is marked as published.
        Assert.Equal("BEATRIZ CON NOM", PlayerPrefs.GetString("Nickname"));
        Assert.Equal(1, PlayerPrefs.GetInt("HighscorePublicada"));

        Arrancar();
        Tap("botonStart");
        Tap("botonBack");
        Tap("botonHallOfFame");
        Esperar(0.5f);
        // After a relaunch, the server's list holds just the one entry, so reopening the Hall of
        // Fame did not publish again.
        Assert.Equal("1. BEATRIZ CON NOM - 0 m", Texto("tryingToConnect"));
    }

    [Fact]
    public void OldSaveMigratesOnlyCompletedLevelsOnlyOnce()
    {
        // Old key 11x25 with value 1 becomes the star for 1_RICK & MORTY; value 2 for 0x0 is not
        // counted as a solved level, so 1_ARMS stays 0.
        Guardar("savesEstrellasGrid11x25", 1);
        Guardar("savesEstrellasGrid0x0", 2);
        Arrancar();
        Assert.Equal(1, PlayerPrefs.GetInt("1_RICK & MORTY"));
        Assert.Equal(0, PlayerPrefs.GetInt("1_ARMS"));
        Assert.True(PlayerPrefs.HasKey("isOldUser"));

        // Once isOldUser is set, a later old key is not migrated, even with value 1.
        Guardar("savesEstrellasGrid0x0", 1);
        Arrancar();
        Assert.Equal(0, PlayerPrefs.GetInt("1_ARMS"));
    }

    [Fact]
    public void RatePromptIsReArmedFiveDaysAfterItWasShown()
    {
        Guardar("avisoPedirRateYaMostrado", 1);
        // The flag is cleared when the saved day is five days before today.
        Guardar("ultimoDiaPedidoRate", DateTime.Now.DayOfYear - 5);
        Arrancar();
        Assert.Equal(0, PlayerPrefs.GetInt("avisoPedirRateYaMostrado"));
    }

    [Fact]
    public void DailyGiftOnADayChangeClosingGives5WatchingGives10More()
    {
        // Yesterday's day and month make this launch a new day.
        DateTime ayer = DateTime.Now.AddDays(-1);
        Guardar("lastLoginDay", ayer.Day);
        Guardar("lastLoginMonth", ayer.Month);
        Arrancar();
        // The gift panel is not shown at launch but is shown by 1.5 s.
        Assert.False(Visible("panelRewardX4"));
        Esperar(1.5f);
        Assert.True(Visible("panelRewardX4"));
        Assert.Contains("[Analytics] EstrellasConseguidas estrellas=0", salida.ToString());

        // 10 at the start, 5 for the gift and 10 more for botonRewardX4 give 25 after 4 s, and the
        // packs screen is shown behind it.
        Tap("botonRewardX4");
        Esperar(4f);
        Assert.Equal(25, Pistas);
        Assert.False(Visible("panelRewardX4"));
        Assert.True(Visible("panelPacks"));

        // A relaunch on the same day offers no gift.
        Arrancar();
        Esperar(1.5f);
        Assert.False(Visible("panelRewardX4"));
    }

    [Fact]
    public void CompletedPackGivesItsGift()
    {
        // Saves 29 of the first 30 images (all of pack 0), then solves the last one from the grid,
        // which brings up the pack gift panel.
        foreach (string imagen in Imagenes.Take(29)) Guardar(imagen, 1);
        Arrancar();
        Esperar(1.5f);
        Tap("botonStart");
        Tap("pack0");
        Tap("nivel" + Posicion(Imagenes[29]));
        Escribir(Respuesta);
        Assert.True(Visible("panelRewardX2"));
        Tap("botonCerrarRewardX2");
        Esperar(3f);
        // The expected total is the 10 a new save starts with, plus 1, plus 10 more.
        Assert.Equal(10 + 1 + 10, Pistas);
    }
}
