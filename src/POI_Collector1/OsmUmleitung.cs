using System;
using System.Net;

namespace POI_Collector1
{
    /// <summary>
    /// When the environment variable OSM_SERVER is set (e.g. http://127.0.0.1:8080), every request
    /// to the OSM services that the program calls goes to that server instead, with path and
    /// query kept. Unset, the program calls the real services.
    /// </summary>
    public class OsmUmleitung : IWebRequestCreate
    {
        static readonly string[] dienste =
        {
            "http://overpass-api.de/",
            "https://nominatim.openstreetmap.org/",
            "http://nominatim.openstreetmap.org/",
            "https://api.openstreetmap.org/"
        };

        readonly string server;

        OsmUmleitung(string server)
        {
            this.server = server.TrimEnd('/');
        }

        public static void Einrichten()
        {
            string server = Environment.GetEnvironmentVariable("OSM_SERVER");
            if (!string.IsNullOrEmpty(server))
            {
                foreach (string dienst in dienste)
                {
                    WebRequest.RegisterPrefix(dienst, new OsmUmleitung(server));
                }
            }
        }

        public WebRequest Create(Uri uri)
        {
            return WebRequest.CreateDefault(new Uri(server + uri.PathAndQuery));
        }
    }
}
