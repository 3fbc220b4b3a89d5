using System;
using System.IO;
using System.Data.SQLite;
using System.Windows.Forms;
using Launcher.GUI;
using Launcher.NamedPipes;

namespace Launcher
{
    static class Program
    {
        private static Localization language;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Config.Load(Application.StartupPath);
            OpenDatabase();

            ListenOnPipe();

            if (new frmLogin().ShowDialog() == DialogResult.OK)
                Application.Run(new frmMain());
        }

        /// <summary>
        /// Connects to the offline statistics under Data, creating the table that OfflineGameStats
        /// reads and writes when it is missing.
        /// </summary>
        internal static void OpenDatabase()
        {
            Database.Instance.Connect(Path.Combine(Config.Directories.Data, "game_stats.sqlite"));

            string queryStr = "CREATE TABLE IF NOT EXISTS game_stats (id INTEGER PRIMARY KEY, game_name TEXT, game_score TEXT, game_time TEXT, gamestats_date_finished TEXT)";
            using (var cmd = new SQLiteCommand(queryStr, Database.Instance.Connection))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Hands every message that comes on "brainteaserpipe" to NamedPipeMessageHandler.
        /// </summary>
        internal static void ListenOnPipe()
        {
            PipeServer pipeServer = new PipeServer();
            pipeServer.PipeMessage += NamedPipeMessageHandler.Handle;
            pipeServer.Listen("brainteaserpipe");
        }

        /// <summary>
        /// The captions of the selected language, loaded on first use.
        /// </summary>
        internal static Localization Language
        {
            get
            {
                if (language == null)
                    language = Localization.LoadFrom(Path.Combine(Config.Directories.Languages, Config.SelectedLanguage + ".xml"));
                return language;
            }
        }
    }
}
