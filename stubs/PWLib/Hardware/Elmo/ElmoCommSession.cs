// Replaces PWLib's ElmoCommSession for this project: an Elmo drive's client over UDP. Each request is
// one datagram, the ASCII command and ';' ("PX;" asks a value, "SP=10000;" sets one, "BG;" is a
// command); each reply is one datagram: "<value>;", ";" or "?<reason>;" for an error.
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace PWLib.Hardware.Elmo
{
    public class ElmoCommSession
    {
        readonly Action<string> _log;
        UdpClient _udp;

        /// <param name="log">Receives each request and its reply; may be null.</param>
        public ElmoCommSession(Action<string> log)
        {
            _log = log;
        }

        public int DefaultTimeoutMsec { get; set; } = 1000;

        public bool IsConnected => _udp != null;

        public void ConnectUdp(string host, int port)
        {
            Disconnect();
            _udp = new UdpClient();
            _udp.Connect(host, port);
        }

        public void Disconnect()
        {
            _udp?.Close();
            _udp = null;
        }

        public void SetValue(string name, int value)
        {
            Request(name + "=" + value.ToString(CultureInfo.InvariantCulture));
        }

        public int GetInt(string name)
        {
            return int.Parse(Request(name), CultureInfo.InvariantCulture);
        }

        public void SendCommand(string cmd)
        {
            Request(cmd);
        }

        /// <summary>
        /// Sends one request and returns the reply without its ';'.
        /// </summary>
        string Request(string cmd)
        {
            if (_udp == null)
                throw new InvalidOperationException("Not connected");

            byte[] request = Encoding.ASCII.GetBytes(cmd + ";");
            _udp.Send(request, request.Length);

            _udp.Client.ReceiveTimeout = DefaultTimeoutMsec;
            IPEndPoint from = null;
            string reply;
            try
            {
                reply = Encoding.ASCII.GetString(_udp.Receive(ref from)).TrimEnd(';');
            }
            catch (SocketException ex) when (ex.SocketErrorCode == SocketError.TimedOut)
            {
                throw new TimeoutException("No reply from the drive to " + cmd);
            }
            _log?.Invoke(cmd + " -> " + reply);

            if (reply.StartsWith("?"))
                throw new InvalidOperationException("Drive error on " + cmd + ": " + reply.Substring(1));
            return reply;
        }
    }
}
