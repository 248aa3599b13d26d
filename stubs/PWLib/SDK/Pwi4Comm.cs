// Replaces PWLib's Pwi4Comm for this project: the client of PWI4's HTTP interface, whose /status
// answers one "key=value" a line.
using System.Collections.Generic;
using System.Globalization;
using System.Net;

namespace PWLib.SDK
{
    public class Pwi4Comm
    {
        const string BaseUrl = "http://localhost:8220";

        public Pwi4Status GetStatus()
        {
            string body;
            using (var web = new WebClient())
            {
                body = web.DownloadString(BaseUrl + "/status");
            }

            var values = new Dictionary<string, string>();
            foreach (string line in body.Split('\n'))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }

            return new Pwi4Status
            {
                Mount = new Pwi4MountStatus
                {
                    AltitudeDegs = double.Parse(values["mount.altitude_degs"], CultureInfo.InvariantCulture)
                }
            };
        }
    }
}
