/*
 * Gives game plugins a shared IGameScore whose SaveScore forwards each score to the launcher over
 * a named pipe.
 */
using System;
using PluginInterface;
using System.Threading.Tasks;
using Launcher.NamedPipes;

namespace Launcher
{
    class GamePluginHost
    {
        public static readonly GameStats gameStats = new GameStats();

        public class GameStats : IGameScore
        {
            public void SaveScore(string score, DateTime scoreTime)
            {
                // Sending runs on a background task, so the caller does not wait, and exceptions
                // from the send are not observed here.
                Task.Factory.StartNew( () =>
                {
                    PipeClient client = new PipeClient();
                    string message = String.Format("score:{0}/{1}", score, scoreTime.ToShortTimeString());

                    client.Send(message, "brainteaserpipe", 1000);
                });
            }
        }
    }
}
