/*
 * Sends one UTF-8 string to a named pipe on the local machine. Send connects and starts an
 * asynchronous write, waiting up to TimeOut for it. AsyncSend ends the write, then flushes and
 * closes the stream. Every failure is swallowed.
 */
using System;
using System.IO.Pipes;
using System.Text;

namespace ProtocolHandler.NamedPipes {
  class PipeClient {
    public void Send(string SendStr, string PipeName, int TimeOut = 1000) {
      try {
        NamedPipeClientStream pipeStream = new NamedPipeClientStream(".",
          PipeName, PipeDirection.InOut, PipeOptions.Asynchronous);

        // If no server accepts within TimeOut milliseconds, Connect throws and the catch drops the
        // message silently.
        pipeStream.Connect(TimeOut);
        byte[] bytes = Encoding.UTF8.GetBytes(SendStr);
        // ProtocolHandler ends as soon as Send returns, so the write is awaited before that.
        pipeStream.BeginWrite(bytes, 0, bytes.Length, new AsyncCallback(AsyncSend), pipeStream).AsyncWaitHandle.WaitOne(TimeOut);
      }
      catch {
      }
    }

    private void AsyncSend(IAsyncResult iar) {
      try {
        NamedPipeClientStream pipeStream = (NamedPipeClientStream)iar.AsyncState;
        pipeStream.EndWrite(iar);
        pipeStream.Flush();
        pipeStream.Close();
        pipeStream.Dispose();
      }
      catch {
      }
    }
  }
}
