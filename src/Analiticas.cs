/*
 * Sends one Unity Analytics custom event per game moment, named like the calling method and
 * carrying a single key–value pair built by Enviar. Most methods send a constant true under
 * "visto", "clickeado" or "mostrado"; the rest send a count, the code string, or Time.time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// Envía al servicio de analíticas un evento por cada momento que Juego y SecretCode quieren medir.
/// </summary>
public class Analiticas : MonoBehaviour
{
    /// <summary>
    /// Each call builds a fresh one-entry dictionary, so no event carries more than one parameter.
    /// </summary>
    void Enviar(string evento, string clave, object valor)
    {
        Analytics.CustomEvent(evento, new Dictionary<string, object> { { clave, valor } });
    }

    public void EstrellasConseguidas(int estrellas) { Enviar("EstrellasConseguidas", "estrellas", estrellas); }
    public void RewardMostrarDescripcion() { Enviar("RewardMostrarDescripcion", "visto", true); }
    public void RewardSumarPistas() { Enviar("RewardSumarPistas", "visto", true); }
    public void RewardBonusDiario() { Enviar("RewardBonusDiario", "visto", true); }
    public void HaVistoBonusDiario() { Enviar("HaVistoBonusDiario", "visto", true); }
    public void RewardBonusPackCompleto() { Enviar("RewardBonusPackCompleto", "visto", true); }
    public void HaVistoBonusPackCompleto() { Enviar("HaVistoBonusPackCompleto", "visto", true); }
    public void RateClickeado() { Enviar("RateClickeado", "clickeado", true); }
    public void RateMostrado() { Enviar("RateMostrado", "mostrado", true); }
    public void RewardRebajarNivel() { Enviar("RewardRebajarNivel", "visto", true); }
    public void RateBotoncito() { Enviar("RateBotoncito", "clickeado", true); }
    /// <summary>
    /// Time.time is the number of seconds since the game started, so this sends the elapsed time at
    /// the moment of the call.
    /// </summary>
    public void TiempoDeSesion() { Enviar("TiempoDeSesion", "segundos", Time.time); }
    public void NivelesPorSesion(int niveles) { Enviar("NivelesPorSesion", "niveles", niveles); }
    public void AnunciosVistosEstaSesion(int anuncios) { Enviar("AnunciosVistosEstaSesion", "anuncios", anuncios); }
    public void RedeemedCode(string codigo) { Enviar("RedeemedCode", "codigo", codigo); }
}
