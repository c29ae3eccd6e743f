/*
 * Parses an array of tagged text lines into a title and a description for each of five languages,
 * then fills any missing one with the English text. GetTitle and GetDescription pick Spanish or
 * Portuguese text from the language stored in the shared GameData, and English otherwise.
 */
using UnityEngine;
using System;

public class GameInfo
{

    /// <summary>
    /// Its language is read on each getter call rather than at construction, so a later change to
    /// that object shows up in the next call.
    /// </summary>
    private GameData gameData;
    public string ENtitle = string.Empty;
    public string ENdescription = string.Empty;
    public string EStitulo = string.Empty;
    public string ESdescripcion = string.Empty;
    public string BRtitulo = string.Empty;
    public string BRdescricao = string.Empty;
    public string ITtitolo = string.Empty;
    public string ITdescrizione = string.Empty;
    public string FRtitre = string.Empty;
    public string FRdescription = string.Empty;

    /// <summary>
    /// Each element is tested against the prefixes in turn and only the first match is used. A
    /// later line with the same tag overwrites an earlier one. Replace removes every occurrence of
    /// the tag, not only the leading one, and Trim strips the spaces, so "EN-TITLE:  Chess " gives
    /// "Chess".
    /// </summary>
    public GameInfo(String[] stringArray, GameData gD)
    {
        gameData = gD;
        for (int i = 0; i < stringArray.Length; ++i)
        {
            if (stringArray[i].StartsWith("EN-TITLE:"))
            {
                ENtitle = stringArray[i].Replace("EN-TITLE:", String.Empty).Trim();
            }
            else if (stringArray[i].StartsWith("EN-DESCRIPTION:"))
            {
                ENdescription = stringArray[i].Replace("EN-DESCRIPTION:", String.Empty).Trim();
            }
            else if (stringArray[i].StartsWith("ES-TITULO:"))
            {
                EStitulo = stringArray[i].Replace("ES-TITULO:", String.Empty).Trim();
            }
            else if (stringArray[i].StartsWith("ES-DESCRIPCION:"))
            {
                ESdescripcion = stringArray[i].Replace("ES-DESCRIPCION:", String.Empty).Trim();
            }
            else if (stringArray[i].StartsWith("BR-TITULO:"))
            {
                BRtitulo = stringArray[i].Replace("BR-TITULO:", String.Empty).Trim();
            }
            else if (stringArray[i].StartsWith("BR-DESCRICAO:"))
            {
                BRdescricao = stringArray[i].Replace("BR-DESCRICAO:", String.Empty).Trim();
            }
            else if (stringArray[i].StartsWith("IT-TITOLO:"))
            {
                ITtitolo = stringArray[i].Replace("IT-TITOLO:", String.Empty).Trim();
            }
            else if (stringArray[i].StartsWith("IT-DESCRIZIONE:"))
            {
                ITdescrizione = stringArray[i].Replace("IT-DESCRIZIONE:", String.Empty).Trim();
            }
            else if (stringArray[i].StartsWith("FR-TITRE:"))
            {
                FRtitre = stringArray[i].Replace("FR-TITRE:", String.Empty).Trim();
            }
            else if (stringArray[i].StartsWith("FR-DESCRIPTION:"))
            {
                FRdescription = stringArray[i].Replace("FR-DESCRIPTION:", String.Empty).Trim();
            }
            else
            {
                // Unmatched lines, blank ones included, are only logged and change no field.
                Debug.Log("Hay un texto que no es ni título ni descripción. Checkear - " + stringArray[i]);
            }
        }
        // The fallback runs after the loop, so the order of the input lines does not matter. A tag
        // whose text trims to empty also takes the English text, and if English is missing too the
        // field stays empty.
        if (EStitulo == String.Empty)
            EStitulo = ENtitle;
        if (ESdescripcion == String.Empty)
            ESdescripcion = ENdescription;
        if (BRtitulo == String.Empty)
            BRtitulo = ENtitle;
        if (BRdescricao == String.Empty)
            BRdescricao = ENdescription;
        if (ITtitolo == String.Empty)
            ITtitolo = ENtitle;
        if (ITdescrizione == String.Empty)
            ITdescrizione = ENdescription;
        if (FRtitre == String.Empty)
            FRtitre = ENtitle;
        if (FRdescription == String.Empty)
            FRdescription = ENdescription;
    }

    public string GetTitle()
    {
        // The match is exact and case-sensitive, so "spanish" or null falls through to English.
        if (gameData.idioma == "Spanish")
            return EStitulo;
        if (gameData.idioma == "Portuguese")
            return BRtitulo;
        return ENtitle;
    }

    public string GetDescription()
    {
        // Selects the language the same way as GetTitle.
        if (gameData.idioma == "Spanish")
            return ESdescripcion;
        if (gameData.idioma == "Portuguese")
            return BRdescricao;
        return ENdescription;
    }


}
