/*
 * Starts an installed game in one of two ways, chosen by the main file's extension: a .dll runs
 * inside a separate application domain and a .exe runs as its own process. In both cases
 * OnGameStartedEvent is raised once starting returns. OnGameEndedEvent is raised when the game's
 * host window closes or its process exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using SharedGameLibraries;

namespace Launcher
{
    public class Game
    {

        #region Delegates/Events

        public event EventHandler OnGameStartedEvent;
        public event EventHandler OnGameEndedEvent;

        #endregion

        private GameInfo gameInfo;

        public Game(GameInfo gameInfo)
        {
            this.gameInfo = gameInfo;
        }

        public static Game FromFile(string filename)
        {
            var gameInfo = GameInfo.FromFile(filename);
            return new Game(gameInfo);
        }

        private void StartAsPluginGame()
        {
            var domain = new GameDomain(this);
            // The GameDomain constructor has already loaded the game by this point, so an
            // exception there leaves Start with neither event raised. The ended handler also
            // disposes the domain.
            if (OnGameEndedEvent!=null)
                domain.OnGameEnded += (o, args) => { OnGameEndedEvent(this, EventArgs.Empty); domain.Dispose(); };
            if (OnGameStartedEvent != null)
                OnGameStartedEvent(this, EventArgs.Empty);
        }

        private void StartAsStandaloneGame()
        {
            Process process = Process.Start(gameInfo.MainDllPath);

            if (OnGameEndedEvent != null)
                process.Exited += (o, args) => OnGameEndedEvent(this, EventArgs.Empty);
            process.Exited += (o, args) => process.Dispose();
            // Exited is raised only while EnableRaisingEvents is true; it is set after the handlers
            // are attached, so a game that has already exited still raises it to them.
            process.EnableRaisingEvents = true;

            if (OnGameStartedEvent != null)
                OnGameStartedEvent(this, EventArgs.Empty);
        }

        public void Start()
        {
            FileInfo mainDllFileInfo = new FileInfo(gameInfo.MainDllPath);
            // The comparison is exact, so any other extension, including ".DLL" in upper case,
            // starts nothing and raises no event.
            if (mainDllFileInfo.Extension == ".dll")
                StartAsPluginGame();
            else if(mainDllFileInfo.Extension == ".exe")
                StartAsStandaloneGame();
        }

        public GameInfo Information
        {
            get { return gameInfo; }
        }
    }
}
