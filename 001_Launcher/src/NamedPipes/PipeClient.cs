/*
 * Sends one string as UTF-8 over a named pipe on the local machine. Send connects within TimeOut
 * milliseconds and starts an asynchronous write, then AsyncSend finishes the write and closes the
 * stream. Any failure, including no listener within the timeout, is swallowed, so the caller gets
 * no sign that a message was lost.
 */
using System;
using System.Text;
using System.IO.Pipes;

namespace Launcher.NamedPipes
{
    class PipeClient
    {
        public void Send(String SendStr, String PipeName, Int32 TimeOut = 1000)
        {
            try
            {
                NamedPipeClientStream PipeClientStream = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
                PipeClientStream.Connect(TimeOut);
                byte[] Buffer = System.Text.Encoding.UTF8.GetBytes(SendStr);
                PipeClientStream.BeginWrite(Buffer, 0, Buffer.Length, new AsyncCallback(AsyncSend), PipeClientStream);
            }
            catch
            {


            }
        }


        void AsyncSend(IAsyncResult iar)
        {
            try
            {
                NamedPipeClientStream PipeClientStream = (NamedPipeClientStream)iar.AsyncState;
                // End the write 
                PipeClientStream.EndWrite(iar);
                PipeClientStream.Flush();
                PipeClientStream.Close();
                PipeClientStream.Dispose();
            }
            catch
            {

            }
        }

    }
}
