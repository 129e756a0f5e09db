using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Elvilix.Agent.Tests
{
    /// <summary>
    /// A minimal SMTP listener on 127.0.0.1 for the mail tests: it answers one client's dialogue
    /// up to the end of the message and keeps the envelope and the message it got.
    /// </summary>
    sealed class SmtpListener : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Task<string> session;

        public string MailFrom;
        public string RcptTo;

        public SmtpListener()
        {
            listener.Start();
            session = Task.Run(Serve);
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>The message's text as the client sent it after DATA.</summary>
        public string Message => session.Wait(TimeSpan.FromSeconds(10)) ? session.Result : null;

        string Serve()
        {
            using TcpClient client = listener.AcceptTcpClient();
            using NetworkStream stream = client.GetStream();
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            writer.WriteLine("220 localhost");
            StringBuilder message = new StringBuilder();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string command = line.ToUpperInvariant();
                if (command.StartsWith("MAIL FROM:"))
                {
                    MailFrom = line.Substring(10);
                }
                else if (command.StartsWith("RCPT TO:"))
                {
                    RcptTo = line.Substring(8);
                }
                else if (command == "DATA")
                {
                    writer.WriteLine("354 end with <CRLF>.<CRLF>");
                    while ((line = reader.ReadLine()) != ".")
                    {
                        message.Append(line).Append("\r\n");
                    }
                    writer.WriteLine("250 accepted");
                    break;
                }
                writer.WriteLine("250 ok");
            }
            return message.ToString();
        }

        /// <summary>A port on 127.0.0.1 that nothing listens on, so a send there fails at once.</summary>
        public static int ClosedPort()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
