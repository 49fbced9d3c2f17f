// Stand-in for GMap.NET (not served by any registry here): the OpenStreetMap provider with its
// geocoder, which asks Nominatim (search and reverse, XML) and reads its answer.
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml;

namespace GMap.NET.MapProviders
{
    /// <summary>
    /// GMap.NET's GMapProvider is an abstract base with members such as tile loading and a
    /// projection; this stub keeps only the static UserAgent.
    /// </summary>
    public abstract class GMapProvider
    {
        /// <summary>Sent with every geocoder request.</summary>
        public static string UserAgent { get; set; }
    }

    /// <summary>
    /// This stub's provider only geocodes through Nominatim and serves no map tiles, unlike
    /// GMap.NET's OpenStreetMapProvider, whose main work is supplying the OpenStreetMap tile
    /// images.
    /// </summary>
    public class OpenStreetMapProvider : GMapProvider
    {
        public static readonly OpenStreetMapProvider Instance = new OpenStreetMapProvider();

        const string Nominatim = "https://nominatim.openstreetmap.org/";

        /// <summary>The position of the first place that Nominatim finds for the keywords, or null.</summary>
        public PointLatLng? GetPoint(string keywords, out GeoCoderStatusCode status)
        {
            XmlElement place = Abfrage("search?format=xml&limit=1&q=" + Uri.EscapeDataString(keywords), "/searchresults/place", out status);
            if (place == null)
            {
                return null;
            }
            return new PointLatLng(Zahl(place.GetAttribute("lat")), Zahl(place.GetAttribute("lon")));
        }

        /// <summary>The address that Nominatim gives for the point, or null.</summary>
        public Placemark? GetPlacemark(PointLatLng location, out GeoCoderStatusCode status)
        {
            string frage = string.Format(CultureInfo.InvariantCulture, "reverse?format=xml&addressdetails=1&lat={0}&lon={1}", location.Lat, location.Lng);
            XmlElement teile = Abfrage(frage, "/reversegeocode/addressparts", out status);
            if (teile == null)
            {
                return null;
            }
            return new Placemark
            {
                ThoroughfareName = Text(teile, "road"),
                HouseNo = Text(teile, "house_number"),
                PostalCodeNumber = Text(teile, "postcode"),
                LocalityName = Text(teile, "city"),
                Neighborhood = Text(teile, "suburb")
            };
        }

        static XmlElement Abfrage(string pfad, string knoten, out GeoCoderStatusCode status)
        {
            XmlDocument antwort = new XmlDocument();
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers.Add("User-Agent", UserAgent ?? "GMap.NET");
                    antwort.LoadXml(client.DownloadString(Nominatim + pfad));
                }
            }
            catch (Exception)
            {
                status = GeoCoderStatusCode.ServiceError;
                return null;
            }
            XmlElement element = antwort.SelectSingleNode(knoten) as XmlElement;
            status = element == null ? GeoCoderStatusCode.ZeroResults : GeoCoderStatusCode.OK;
            return element;
        }

        static double Zahl(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        static string Text(XmlElement teile, string name)
        {
            XmlNode knoten = teile.SelectSingleNode(name);
            return knoten == null ? null : knoten.InnerText;
        }
    }

    public static class GMapProviders
    {
        public static readonly OpenStreetMapProvider OpenStreetMap = OpenStreetMapProvider.Instance;
    }
}
