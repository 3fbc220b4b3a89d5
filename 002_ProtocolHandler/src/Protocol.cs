/*
 * Turns a request such as "brainteaser:rungame/x" into a command and arguments, then acts on it.
 * rungame forwards the argument over a named pipe, while install and downloadandinstall start the
 * installer beside this executable. Unknown commands do nothing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;

using ProtocolHandler.NamedPipes;


namespace ProtocolHandler {
  internal class Protocol {
    public Protocol(string command, string[] args) {
      this.Command = command;
      this.Arguments = args;
    }

    public void Handle() {
      switch (Command) {
        case "rungame": {
            new PipeClient().Send("rungame:" + Arguments[0], "brainteaserpipe");
          }
          break;
        case "downloadandinstall":
        case "install": {
            string runningDirectory = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
            string installerPath = Path.Combine(runningDirectory, "Installer.exe");

            const string installationType = "game";

            // Quotes are stripped and trailing backslashes trimmed before re-quoting, so C:\Games\
            // becomes "C:\Games". A trailing backslash would otherwise escape the closing quote.
            string argument = "\"" + Arguments[0].Replace("\"", string.Empty).TrimEnd('\\') + "\"";
            Process.Start(installerPath, installationType + " " + argument);
          }
          break;
      }
    }

    public string Command { get; private set; }
    public string[] Arguments { get; private set; }
  }

  internal static class ProtocolParser {
    public static Protocol Parse(string request) {
      const string protocol = "brainteaser:";

      if (!string.IsNullOrWhiteSpace(request) && request.StartsWith(protocol)) {
        request = request.Replace(protocol, string.Empty);
        // Limit 2 keeps later slashes in the argument: "rungame/a/b" gives command "rungame" and
        // argument "a/b".
        var elements = request.Split(new[] { '/' }, 2, StringSplitOptions.RemoveEmptyEntries).ToList();

        if (elements.Count > 0) {
          string command = elements[0];
          string[] args = elements.GetRange(1, elements.Count - 1).ToArray();

          return new Protocol(command, args);
        }
      }

      return null;
    }
  }
}
