/*
 * Parses the single command-line argument as a request and runs it. Other argument counts,
 * unparsed requests and exceptions end silently.
 */
using ProtocolHandler.NamedPipes;
using System.IO.Pipes;

namespace ProtocolHandler {
  internal class Program {
    static void Main(string[] args) {
      if (args.Length != 1) {
        return;
      }

      try {
        Protocol protocol = ProtocolParser.Parse(args[0]);
        if (protocol != null) {
          protocol.Handle();
        }
      }
      catch {
      }
    }
  }
}
