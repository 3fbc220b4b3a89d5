/*
 * Loads the client's settings from Data/config.xml under a main directory and exposes them as
 * static properties of Config. Load must run before any of them is read; until then ClientVersion
 * is 0 and the others are null. ClientDirectories derives the Games, Data, Languages and Logs
 * folders from the main directory. WebServerURLs builds each server endpoint by appending a fixed
 * path to the configured server address.
 */
using System.Linq;
using System.IO;
using System.Xml.Linq;

namespace Launcher
{
    public class ClientDirectories
    {
        public ClientDirectories(string mainDir)
        {
            Main = mainDir;
        }

        public string Main { get; private set; }

        /// <summary>
        /// Each folder path is combined on every read, so it always follows Main; for Main "C:\App"
        /// this gives "C:\App\Games".
        /// </summary>
        public string Games
        {
            get
            {
                return Path.Combine(Main, "Games");
            }
        }

        public string Data
        {
            get
            {
                return Path.Combine(Main, "Data");
            }
        }

        public string Languages
        {
            get
            {
                return Path.Combine(Main, "Languages");
            }
        }

        public string Logs
        {
            get
            {
                return Path.Combine(Main, "Logs");
            }
        }
    }

    class Config
    {
        public static int ClientVersion
        {
            get;
            private set;
        }

        public static string SelectedLanguage
        {
            get;
            private set;
        }

        public static void Load(string mainDir)
        {
            ClientDirectories clientDirectories = new ClientDirectories(mainDir);

            // Directories is set before the file is read, so it stays set even if the parsing
            // below throws.
            Config.Directories = clientDirectories;

            // Only the first Config element is used. If there is none, First throws, and a missing
            // child element makes .Value throw a NullReferenceException.
            var config = from element in XDocument.Load(Path.Combine(clientDirectories.Data, "config.xml")).Descendants("Config")
                         select new
                         {
                             serverURL = element.Element("WebServerURL").Value,
                             clientVersion = element.Element("ClientVersion").Value,
                             selectedLanguage = element.Element("Language").Value
                         };

            Config.URLs = new WebServerURLs(config.First().serverURL);
            // int.Parse throws a FormatException if ClientVersion is not an integer, which leaves
            // SelectedLanguage unset.
            Config.ClientVersion = int.Parse(config.First().clientVersion);
            Config.SelectedLanguage = config.First().selectedLanguage;
        }

        public static WebServerURLs URLs
        {
            get;
            private set;
        }

        public static ClientDirectories Directories
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// Addresses are joined by plain concatenation: a server address "S" gives Login
    /// "S/desktopclient/login", and a trailing slash on S would produce a double slash.
    /// </summary>
    class WebServerURLs
    {
        private string serverAddress;

        public WebServerURLs(string serverAddress)
        {
            this.serverAddress = serverAddress;
        }

        public string Login
        {
            get
            {
                return serverAddress + "/desktopclient/login";
            }
        }

        public string SaveGameScore
        {
            get
            {
                return serverAddress + "/desktopclient/savescore";
            }
        }

        public string ViewGames
        {
            get
            {
                return serverAddress + "/games/view";
            }
        }

        public string ViewGamesScore
        {
            get
            {
                return serverAddress + "/desktopclient/viewgamescore";
            }
        }

        public string AccountRegister
        {
            get
            {
                return serverAddress + "/account/register";
            }
        }

        public string RetrievePassword
        {
            get
            {
                return serverAddress + "/account/retrievepassword";
            }
        }

        public string SendCrashReport
        {
            get
            {
                return serverAddress + "/desktopclient/reporterror";
            }
        }
    }
}
