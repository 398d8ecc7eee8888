/*
 * Lets one instance find another on the same port, ask whether it runs as a command-line instance,
 * and pass it a command line. Start opens the listener and a background thread that serves
 * connections one by one through Answer. Each Request opens a connection of its own, so the client
 * calls need no order, but they only succeed while some instance has started on that port. Answer
 * hands a prefixed line to Dispatch before it replies.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mars.Common.Logging;
using Mars.Common.Messaging;
using Mars.Common.Tools;
using Mars.inPhoto.Core.CommandLine;
using Settings = Mars.inPhoto.Core.Properties.Settings;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Messaging
{
    /// <summary>
    /// Talks between the instances of inPhoto on 127.0.0.1:Settings.MessengerPort, one request line and one answer line
    /// a connection. The started one is the master: it listens there, and hands the command lines it is sent to the
    /// application's message handlers.
    /// </summary>
    public class InphotoMessenger : IInphotoMessenger, ICommandLineMessageDispatcher
    {
        private const string IsCliRequest = "IsCli";
        /// <summary>
        /// The trailing space is part of the prefix, and Answer cuts exactly its length off,
        /// leaving the text that ToCommandLine produced.
        /// </summary>
        private const string CommandLineRequest = "CommandLine ";

        private readonly IApplication application;
        private readonly IEnumerable<IMessageHandler> handlers;
        private TcpListener listener;

		#region Constructors
        public InphotoMessenger(IApplication application, IEnumerable<IMessageHandler> handlers)
        {
            this.application = application;
            this.handlers = handlers;
        }
		#endregion Constructors

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, Settings.Default.MessengerPort);
            listener.Start();
            // The thread is given the listener itself rather than the field, so Stop clearing the
            // field does not reach it. Stopping the listener makes AcceptTcpClient throw, and that
            // ends Listen.
            new Thread(Listen) { IsBackground = true }.Start(listener);
        }

        public void Stop()
        {
            listener?.Stop();
            listener = null;
        }

        public bool IsSecondaryInstance()
        {
            try
            {
                // This only connects: success means something listens on the port, and Answer then
                // sees no line and writes nothing back.
                Request(null);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// An answer other than True or False, such as the empty line, gives false; when no master
        /// listens, the SocketException goes to the caller.
        /// </summary>
        public bool RequestIsCli() => bool.TryParse(Request(IsCliRequest), out bool isCli) && isCli;

        public void SendCommandLine(CommandLineParameters cmdLine)
        {
            // This returns only after the master has dispatched the line, because Answer writes
            // its reply after Dispatch.
            Request(CommandLineRequest + CommandLineService<CommandLineParameters>.ToCommandLine(cmdLine));
        }

        public void Dispatch(CommandLineMessage message)
        {
            Log.InfoFormat("Command line received: {0}", message.CommandLine);
            var parameters = CommandLineService<CommandLineParameters>.FromCommandLine(message.CommandLine);
            foreach (var handler in handlers)
            {
                // Shutdown wins over Capture; when neither is set, the handler is not called.
                if (parameters.Shutdown)
                {
                    handler.Shutdown();
                }
                else if (!parameters.Capture.IsNullOrEmpty())
                {
                    handler.Capture(parameters.Capture);
                }
            }
        }

        /// <returns>The master's answer; throws SocketException when no master listens.</returns>
        private static string Request(string line)
        {
            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, Settings.Default.MessengerPort);
                var stream = client.GetStream();
                if (line == null)
                {
                    return null;
                }
                new StreamWriter(stream) { AutoFlush = true }.WriteLine(line);
                return new StreamReader(stream).ReadLine();
            }
        }

        private void Listen(object state)
        {
            var server = (TcpListener)state;
            try
            {
                while (true)
                {
                    // A second connection waits until Answer has returned for the first.
                    using (var client = server.AcceptTcpClient())
                    {
                        try
                        {
                            Answer(client.GetStream());
                        }
                        catch (IOException ex)
                        {
                            // Only this connection is lost; the loop goes on with the next one.
                            Log.ErrorFormat("Messenger: {0}", ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
                // Stopped.
            }
        }

        private void Answer(Stream stream)
        {
            var reader = new StreamReader(stream);
            string line = reader.ReadLine();
            if (line == null)
            {
                return;
            }
            if (line.StartsWith(CommandLineRequest))
            {
                Dispatch(new CommandLineMessage(line.Substring(CommandLineRequest.Length)));
            }
            new StreamWriter(stream) { AutoFlush = true }.WriteLine(line == IsCliRequest ? application.IsCli.ToString() : "");
            // The client closes first, so that this port is not left waiting.
            reader.ReadLine();
        }
    }
}
