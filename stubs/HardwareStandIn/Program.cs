// Stands in for the Elmo drive and for PWI4: starts both on this machine until the process is ended.
// Arguments: [start position in counts, default 100000] [start altitude in degrees, default 45].
using System;
using System.Globalization;
using System.Threading;

namespace HardwareStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            int startPosition = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 100000;
            double startAltitude = args.Length > 1 ? double.Parse(args[1], CultureInfo.InvariantCulture) : 45.0;

            using (new ElmoDriveStandIn(startPosition))
            using (new Pwi4StandIn(startAltitude))
            {
                Console.WriteLine("Elmo drive stand-in on UDP 127.0.0.1:{0} at {1} counts; PWI4 stand-in on {2} at {3} degs",
                    ElmoDriveStandIn.Port, startPosition, Pwi4StandIn.Prefix, startAltitude);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
