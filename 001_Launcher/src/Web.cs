using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using InternetDownload;

namespace Launcher
{
    /// <summary>
    /// Talks to the game site at Config.URLs. Every call that fails returns null, which the callers
    /// treat as "nothing to show".
    /// </summary>
    public sealed class Web
    {
        private static readonly Web instance = new Web();

        private Web() {}

        public static Web Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Returns the signed-in account, or null when the server refuses the user or cannot be
        /// reached.
        /// </summary>
        public Account Login(string username, string password)
        {
            var data = new NameValueCollection { { "username", username }, { "password", password } };
            JObject answer = Request<JObject>(Config.URLs.Login, data);

            if (answer == null)
                return null;

            return new Account(username, (string)answer["key"], false);
        }

        public List<GameDownloadInfo> GetGamesInfo(string category)
        {
            return Request<List<GameDownloadInfo>>(Config.URLs.ViewGames, new NameValueCollection { { "category", category } });
        }

        /// <summary>
        /// A null game name asks for the scores of every game.
        /// </summary>
        public List<RawGameStats> GetGameScore(Account account, string gameName)
        {
            var data = AccountData(account);
            if (gameName != null)
                data.Add("game", gameName);

            return Request<List<RawGameStats>>(Config.URLs.ViewGamesScore, data);
        }

        /// <summary>
        /// Saves the score under the current account and the running game's name.
        /// </summary>
        public void SaveGameScore(string score, DateTime time, bool share)
        {
            var data = AccountData(AccountManager.CurrentAccount);
            data.Add("game", GameManager.CurrentGame.Information.Name);
            data.Add("score", score);
            data.Add("time", time.ToString("HH:mm:ss"));
            data.Add("share", share.ToString());

            Request<JObject>(Config.URLs.SaveGameScore, data);
        }

        private static NameValueCollection AccountData(Account account)
        {
            return new NameValueCollection { { "username", account.Username }, { "key", account.AuthenticationKey } };
        }

        private static T Request<T>(string url, NameValueCollection data) where T : class
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(Http.Post(url, data, Encoding.UTF8));
            }
            catch
            {
                return null;
            }
        }
    }
}
