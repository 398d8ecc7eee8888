/*
 * Sends one-line text notices to the TWAIN data source over a loopback TCP connection, through a
 * single shared instance. Start connects once, each Notify method writes one line, and Stop closes
 * the connection. When no source listens or the connection breaks, the messenger drops its
 * connection and skips later notices silently until Start is called again.
 */
#pragma warning disable 1591

#region Using Directives

using System.IO;
using System.Net;
using System.Net.Sockets;
using Mars.Common.Logging;
using Settings = Mars.inPhoto.Core.Properties.Settings;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Messaging.Twain
{
    /// <summary>Tells the TWAIN data source, listening on 127.0.0.1:Settings.TwainPort, of the transfers and of the close.</summary>
    public class TwainMessenger
    {
        private TcpClient client;
        private StreamWriter writer;

        public static TwainMessenger Instance { get; } = new TwainMessenger();

        /// <summary>Connects to the data source when one listens.</summary>
        public void Start()
        {
            try
            {
                client = new TcpClient();
                // A refused connection throws SocketException, caught below; having no source
                // listening is expected, hence the Info level.
                client.Connect(IPAddress.Loopback, Settings.Default.TwainPort);
                // AutoFlush sends each line as soon as it is written instead of holding it in the
                // buffer.
                writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
            }
            catch (SocketException ex)
            {
                Log.InfoFormat("No TWAIN data source: {0}", ex.Message);
                // Clears both fields, so writer is null and Send writes nothing.
                Stop();
            }
        }

        public void NotifyTwainTransfer() => Send("Transfer");

        public void NotifyTwainClose() => Send("Close");

        public void Stop()
        {
            client?.Close();
            client = null;
            writer = null;
        }

        private void Send(string line)
        {
            try
            {
                writer?.WriteLine(line);
            }
            catch (IOException ex)
            {
                Log.ErrorFormat("TWAIN data source lost: {0}", ex.Message);
                Stop();
            }
        }
    }
}
