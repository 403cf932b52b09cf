// Stand-ins for the game, Steam and ModAPI, which can't run here; Game runs as the game.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Steamworks { }

namespace TheForest.Utils
{
    public static class LocalPlayer
    {
        public static GameObject GameObject = new("player");
        public static Camera MainCam = GameObject.AddComponent<Camera>();
    }
}

namespace ModAPI
{
    public static class Input
    {
        // Each button as "mod.button": the one held now, and the one let go in this frame.
        public static string Held, Released;
        public static bool GetButton(string button, string mod) => Held == mod + "." + button;
        public static bool GetButtonUp(string button, string mod) => Released == mod + "." + button;
    }
}

namespace ModAPI.Attributes { public class ExecuteOnGameStart : Attribute { } }

// The game's multiplayer menu; ModAPI runs a mod's subclass in its place.
public abstract class CoopSteamNGUI : MonoBehaviour
{
    public string _hostMaxPlayers;
    public LobbySetupScreen _lobbySetupScreen = new();
    protected abstract int GetHostPlayersMax();
    public int Host() => GetHostPlayersMax();
}
public class LobbySetupScreen { public UIInput _playerCountInput = new(); }
public class UIInput { public string value; }

static class Game
{
    static void Main(string[] args)
    {
        // As ModAPI does when the game starts.
        foreach (var method in typeof(Game).Assembly.GetTypes().SelectMany(type => type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            if (method.IsDefined(typeof(ModAPI.Attributes.ExecuteOnGameStart))) method.Invoke(null, null);
        if (args[0] == "host")
        {
            var host = new MPPlayerCap.Main { _hostMaxPlayers = args.ElementAtOrDefault(1) };
            Console.WriteLine($"Lobby for {host.Host()} players, shown {host._lobbySetupScreen._playerCountInput.value}");
            return;
        }
        var at = args.Skip(1).Select(float.Parse).ToArray();
        var player = TheForest.Utils.LocalPlayer.GameObject.transform;
        player.localPosition = new(at[0], at[1], at[2]);
        player.forward = new(at[3], at[4], at[5]);
        ModAPI.Input.Held = "Jumper.teleport";
        MonoBehaviour.Frame();
        ModAPI.Input.Held = null;
        ModAPI.Input.Released = "Jumper.teleport";
        MonoBehaviour.Frame();
        Console.WriteLine("Player at " + player.localPosition);
    }
}
