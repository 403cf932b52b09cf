/*
 * Overrides the host player limit by parsing the typed value, clamping it to 2–100 and writing it
 * back to the lobby input.
 */
using Steamworks;
using UnityEngine;

namespace MPPlayerCap {
    class Main : CoopSteamNGUI {
        protected override int GetHostPlayersMax() {
            int playerCount;
            try {
                playerCount = Mathf.Clamp(int.Parse(_hostMaxPlayers), 2, 100);
                _lobbySetupScreen._playerCountInput.value = playerCount.ToString();
            } catch {
                // Any exception, such as from empty or non-numeric text, gives 4.
                playerCount = 4;
            }
            return playerCount;
        }
    }
}
