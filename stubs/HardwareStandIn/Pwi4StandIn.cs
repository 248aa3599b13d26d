// Stands in for PWI4, the telescope control program: its HTTP interface on localhost:8220, with
// GET /status answering "mount.altitude_degs=<alt>" and GET /mount/goto_alt_az?alt_degs=A&az_degs=Z
// moving the altitude to A.
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;

namespace HardwareStandIn
{
    public class Pwi4StandIn : IDisposable
    {
        public const string Prefix = "http://localhost:8220/";

        readonly HttpListener _listener = new HttpListener();
        double _altitudeDegs;

        public Pwi4StandIn(double startAltitudeDegs)
        {
            _altitudeDegs = startAltitudeDegs;
            _listener.Prefixes.Add(Prefix);
            _listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "PWI4 stand-in" }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = _listener.GetContext();
                    string body = "";
                    switch (context.Request.Url.AbsolutePath)
                    {
                        case "/status":
                            body = "mount.altitude_degs=" + _altitudeDegs.ToString("R", CultureInfo.InvariantCulture) + "\n";
                            break;
                        case "/mount/goto_alt_az":
                            // Here az_degs is ignored and the altitude takes the new value at
                            // once, whereas a real mount slews both axes to the target over time.
                            _altitudeDegs = double.Parse(context.Request.QueryString["alt_degs"], CultureInfo.InvariantCulture);
                            break;
                        default:
                            context.Response.StatusCode = 404;
                            break;
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (HttpListenerException)
            {
                // Closed by Dispose.
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
