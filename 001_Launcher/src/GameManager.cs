/*
 * Keeps the current game and the installed games as static fields shared across the launcher.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PluginInterface;
using System.Speech.Synthesis;
using System.Speech.AudioFormat;

namespace Launcher
{
    public static class GameManager
    {
        public static Game CurrentGame;
        public static InstalledGames Games;
    }
}
