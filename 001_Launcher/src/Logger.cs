/*
 * Writes an exception report to a new file in a Logs folder beside the executable. It then starts
 * a separate crashsender process to submit that file together with the current game's name.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace Launcher
{
    static class Logger
    {
        /// <summary>
        /// Manages the logging process.
        /// </summary>
        /// <param name="ex">Thrown exception</param>
        public static void LogAndSendException(Exception ex)
        {
            String logDirectory = Path.Combine(Application.StartupPath, "Logs");
            if (!Directory.Exists(logDirectory))
                Directory.CreateDirectory(logDirectory);


            // ToFileTime gives the current time as a count of 100-nanosecond ticks, so file names
            // grow with the time they were written.
            String logFilePath = logDirectory + @"\" + DateTime.Now.ToFileTime()+" Log.txt";
            String exceptionMessage = String.Format("{0} occured in {1} \n\n Exception is thrown by: {2} \n\n {3}",
                    ex.GetType(), ex.Source, ex.GetType().Module.Name, ex.ToString());
            File.WriteAllText(logFilePath, exceptionMessage);

            // Without a current game, the application domain's name is reported instead.
            var gameName = AppDomain.CurrentDomain.FriendlyName;
            if (GameManager.CurrentGame != null)
                gameName = GameManager.CurrentGame.Information.Name;

            // Quotes in the name are escaped so that the name and the log path each stay one
            // quoted argument.
            String errorSenderArgs = String.Format("{0} \"{1}\" \"{2}\"", "http://reports.example/desktopclient/reporterror", (gameName ?? String.Empty).Replace("\"", "\\\""), logFilePath);
            Process.Start("crashsender", errorSenderArgs);
        }

    }
}
