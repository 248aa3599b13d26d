// Stands in for the Elmo servo drive: answers ElmoCommSession's protocol on UDP 127.0.0.1:5001 and
// moves a simulated motor. It keeps the registers that are set and answers them back; after BG, PX
// runs toward the target (PA absolute, or PR relative to the position at BG, whichever was set last)
// at SP counts per second until it gets there or ST stops it. The home switch IB[17] reads 1 while
// PX > 0; while HM[1] is 1, the switch changing the way HM[2] says (0: high going low, 4: low going
// high) stores the crossing position in HM[7] and sets HM[1] to 0.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace HardwareStandIn
{
    public class ElmoDriveStandIn : IDisposable
    {
        public const int Port = 5001;
        const double SwitchPosition = 0.0;

        readonly UdpClient _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, Port));
        readonly Dictionary<string, int> _registers = new Dictionary<string, int>();
        readonly Stopwatch _clock = Stopwatch.StartNew();
        readonly object _lock = new object();

        double _position;
        double _positionSec;
        double _target;
        double _speed;
        bool _moving;
        bool _targetRelative;

        public ElmoDriveStandIn(int startPosition)
        {
            _position = startPosition;
            new Thread(Serve) { IsBackground = true, Name = "Elmo drive stand-in" }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    IPEndPoint client = null;
                    string request = Encoding.ASCII.GetString(_udp.Receive(ref client));
                    byte[] reply = Encoding.ASCII.GetBytes(Answer(request.TrimEnd(';')));
                    _udp.Send(reply, reply.Length, client);
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
                // Closed by Dispose.
            }
        }

        /// <summary>
        /// The reply to one command without its ';': "NAME" asks a value, "NAME=V" sets one, BG and
        /// ST start and stop motion.
        /// </summary>
        public string Answer(string command)
        {
            lock (_lock)
            {
                Advance();

                int eq = command.IndexOf('=');
                if (eq > 0)
                {
                    if (!int.TryParse(command.Substring(eq + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value))
                        return "?bad value;";
                    string name = command.Substring(0, eq);
                    _registers[name] = value;
                    if (name == "PA" || name == "PR")
                        _targetRelative = name == "PR";
                    return ";";
                }

                switch (command)
                {
                    case "BG":
                        _speed = Math.Abs(Register("SP"));
                        _target = _targetRelative ? _position + Register("PR") : Register("PA", (int)_position);
                        _moving = _speed > 0;
                        return ";";
                    case "ST":
                        _moving = false;
                        return ";";
                    case "PX":
                        return Math.Round(_position).ToString(CultureInfo.InvariantCulture) + ";";
                    case "IB[17]":
                        return (_position > SwitchPosition ? "1" : "0") + ";";
                }

                if (_registers.TryGetValue(command, out int known))
                    return known.ToString(CultureInfo.InvariantCulture) + ";";
                return "?unknown command " + command + ";";
            }
        }

        int Register(string name, int unset = 0)
        {
            return _registers.TryGetValue(name, out int value) ? value : unset;
        }

        /// <summary>
        /// Brings the motion up to now, and captures the home switch if it was crossed on the way.
        /// </summary>
        void Advance()
        {
            double now = _clock.Elapsed.TotalSeconds;
            double from = _position;
            if (_moving)
            {
                double step = _speed * (now - _positionSec);
                if (Math.Abs(_target - _position) <= step)
                {
                    _position = _target;
                    _moving = false;
                }
                else
                {
                    _position += Math.Sign(_target - _position) * step;
                }
            }
            _positionSec = now;

            bool wasHigh = from > SwitchPosition;
            bool isHigh = _position > SwitchPosition;
            int condition = Register("HM[2]");
            if (Register("HM[1]") == 1 && wasHigh != isHigh && ((condition == 0 && wasHigh) || (condition == 4 && isHigh)))
            {
                _registers["HM[7]"] = (int)SwitchPosition;
                _registers["HM[1]"] = 0;
            }
        }

        public void Dispose()
        {
            _udp.Close();
        }
    }
}
