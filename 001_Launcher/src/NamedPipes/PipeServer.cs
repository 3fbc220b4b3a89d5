using System;
using System.Text;
using System.IO.Pipes;

namespace Launcher.NamedPipes
{
    public delegate void DelegateMessage(string Message);

    /// <summary>
    /// Each connection delivers one message, after which the instance is closed and a fresh one is
    /// created to wait for the next client.
    /// </summary>
    class PipeServer
    {

        // Declare A Event For Getting the Message 
        public event DelegateMessage PipeMessage;

        // For Holding The PipeName 
        private string _pipeName;

        // Function to Listening to Pipe 
        public void Listen(String PipeName)
        {
            // At most 3 server instances may share the name. If creating one fails, the error is
            // swallowed and nothing listens.
            try
            {
                // The name is kept so the callback can recreate the instance.
                _pipeName = PipeName;

                // This will PipeName For GetMeaasge Form PipeClient 
                NamedPipeServerStream pipeServer = new NamedPipeServerStream(PipeName, PipeDirection.InOut, 3, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);

                //Wait For Conection on Pipe 
                pipeServer.BeginWaitForConnection(new AsyncCallback(WaitForConnectionCallBack), pipeServer);

            }
            catch
            {

            }

        }

        // Call Back WaitForConnection() Function 
        private void WaitForConnectionCallBack(IAsyncResult iar)
        {
            // A PipeMessage handler must be attached before a client connects. Otherwise the call
            // throws, the catch swallows it, and no further connection is awaited.
            try
            {
                // Only the first 255 bytes of a message are read. The handler runs on the I/O
                // callback thread, and the next instance is created only after it returns.
                NamedPipeServerStream pipeServer = (NamedPipeServerStream)iar.AsyncState;
                // End the Wait for Connection 
                pipeServer.EndWaitForConnection(iar);

                // Storing the Message in array 
                byte[] buffer = new byte[255];
                // Read the Pipe Stream Message 
                int bytesRead = pipeServer.Read(buffer, 0, buffer.Length);

                // Change View in Byte Array to String 
                string Message = System.Text.Encoding.UTF8.GetString(buffer, 0, bytesRead);

                // Raise The Event And Pass the Message 
                PipeMessage(Message);

                //Close the Old Instance of PipServer 
                pipeServer.Close();
                pipeServer = null;

                //Again Create new Instance of Pipe Server 
                pipeServer = new NamedPipeServerStream(_pipeName, PipeDirection.InOut, 3, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);

                //Again wait for Connection 
                pipeServer.BeginWaitForConnection(new AsyncCallback(WaitForConnectionCallBack), pipeServer);

            }
            catch
            {

            }
        }

    }
}
