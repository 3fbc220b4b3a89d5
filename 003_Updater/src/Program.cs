/*
 * Checks a web server for a newer client version and, if one exists, ends the running launcher and
 * starts an installer with the download address. Main reads the server URL from the local config,
 * downloads a version number and compares it with the third argument. Any failure is swallowed, so
 * the program just exits.
 */
using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Text;
using System.Xml.Linq;

namespace Updater
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 3)
                return;
            try
            {
                string webserverPath = args[0];
                string downloadPath = args[1];
                int clientVersion = Int32.Parse(args[2]);
                XDocument xmlDoc = XDocument.Load(Path.Combine("Data\\", "config.xml"));
                string webServerURL = (from e in xmlDoc.Descendants("Config") select e.Element("WebServerURL").Value).First();

                WebClient client = new WebClient();
                // Throws if no Launcher process is running; the catch then ends the program before
                // any version check.
                Process launcher = Process.GetProcessesByName("Launcher")[0];
                string versionURL = webServerURL + "/public/client/version.txt";

                client.DownloadFile(versionURL, "version");
                string filedata = File.ReadAllText("version");
                int serverVersion;
                // Non-numeric file content leaves everything unchanged.
                if (Int32.TryParse(filedata, out serverVersion))
                {
                    if (serverVersion > clientVersion)
                    {
                        launcher.Kill();
                        Process.Start("installer.exe", "client " + QuoteArgument(webServerURL + downloadPath));
                        
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Wraps the value in quotes so standard Windows argument parsing returns it unchanged,
        /// doubling backslashes only before a quote: a\"b becomes "a\\\"b".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                    sb.Append('\\', backslashes * 2 + 1);
                else
                    sb.Append('\\', backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            // Trailing backslashes are doubled so they cannot escape the closing quote.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
    }
}
