/*
 * Acts on text messages that arrive over the named pipe. "score:" shows the score dialog and saves
 * the score if it is shared, while "rungame:" starts a listed game. Messages with neither prefix
 * are ignored.
 */
using System;
using System.Windows.Forms;
using Launcher.GUI;

namespace Launcher.NamedPipes
{
    class NamedPipeMessageHandler
    {
        public static void Handle(string message)
        {
            if (message.StartsWith("score:"))
            {
                var args = message.Replace("score:", String.Empty).Split('/');

                // Only a message with exactly one slash is used: "score:150/00:02:35" gives args
                // "150" and "00:02:35".
                if (args.Length == 2)
                {
                    // An unparsable time falls back to midnight of the current day.
                    DateTime time = DateTime.Parse("00:00:00");
                    DateTime parsedTime;
                    if (DateTime.TryParse(args[1], out parsedTime))
                        time = parsedTime;
                    // The dialog runs modally on a task thread, so this handler returns at once.
                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        frmShowGameScore frmScore = new frmShowGameScore(args[0],time) { StartPosition = FormStartPosition.CenterScreen };
                        frmScore.OnShareScoreEvent += (o, e) =>
                        {
                            // Online, the score goes to the web service with the dialog's sharing
                            // choice; offline, it is stored in the local database under the
                            // current game's name.
                            if(!AccountManager.CurrentAccount.IsInOfflineMode)
                             Web.Instance.SaveGameScore(args[0], time, frmScore.shareScore);
                            else
                                OfflineGameStats.SaveScore(Database.Instance.Connection, GameManager.CurrentGame.Information.Name, args[0], time);
                             
                        };

                        frmScore.ShowDialog();
                    });
                }
            }
            // "rungame:<name>" starts that installed game; an unknown name, or one that comes
            // before the main window has listed the games, does nothing.
            else if (message.StartsWith("rungame:") && GameManager.Games != null)
            {
                Game game = GameManager.Games.Get(message.Replace("rungame:", String.Empty));

                if (game != null)
                {
                    // Set before starting, since the crash logger and the offline score save both
                    // read the current game.
                    GameManager.CurrentGame = game;
                    try
                    {
                        game.Start();
                    }
                    catch (Exception ex)
                    {
                        // Shown on a task, as the score dialog is, so the pipe goes on listening.
                        System.Threading.Tasks.Task.Factory.StartNew(() => MessageBox.Show(Program.Language.GetString("StartFailed") + " " + ex.Message));
                    }
                }
            }
        }
    }
}
