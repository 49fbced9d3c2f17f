// Stand-in for the OSM web services that the program calls (Overpass interpreter, Nominatim
// search and reverse, OSM API node), which can't be reached here. It answers on 127.0.0.1 from a
// small made-up data file of nodes, ways and areas.
// Start: OsmServer.exe PORT [DATA.json]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OsmServer
{
    public class Element
    {
        public long id;
        public double lat;
        public double lon;
        public List<long> nodes;
        public Dictionary<string, string> tags = new Dictionary<string, string>();
    }

    public class Area
    {
        public string name;
        public string display_name;
        /// <summary>Outer rings as lists of [lon, lat], not closed; one part is a Polygon, several a MultiPolygon.</summary>
        public List<List<double[]>> parts;
    }

    public class Daten
    {
        public List<Area> areas = new List<Area>();
        public List<Element> nodes = new List<Element>();
        public List<Element> ways = new List<Element>();
    }

    public class Server
    {
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;
        readonly Daten daten;
        readonly Dictionary<long, Element> knoten;
        readonly HttpListener listener = new HttpListener();

        public Server(string datei)
        {
            daten = JsonConvert.DeserializeObject<Daten>(File.ReadAllText(datei, Encoding.UTF8));
            knoten = daten.nodes.ToDictionary(n => n.id);
            // A way lies where the middle of its nodes lies.
            foreach (Element way in daten.ways)
            {
                way.lat = way.nodes.Average(id => knoten[id].lat);
                way.lon = way.nodes.Average(id => knoten[id].lon);
            }
        }

        public static void Main(string[] args)
        {
            string datei = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "osmdaten.json");
            new Server(datei).Starten(int.Parse(args[0]));
            Console.WriteLine("OSM stand-in on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Starten(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (HttpListenerException)
                    {
                        return;
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    try
                    {
                        Beantworten(context);
                    }
                    catch (Exception e)
                    {
                        context.Response.StatusCode = 400;
                        context.Response.Close(Encoding.UTF8.GetBytes(e.Message), false);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        void Beantworten(HttpListenerContext context)
        {
            string raw = context.Request.RawUrl;
            int frage = raw.IndexOf('?');
            string pfad = Uri.UnescapeDataString(frage < 0 ? raw : raw.Substring(0, frage));
            Dictionary<string, string> query = Query(frage < 0 ? "" : raw.Substring(frage + 1));
            string typ = "application/xml";
            string antwort;
            if (pfad == "/api/interpreter")
            {
                typ = "application/json";
                antwort = Overpass(query["data"]);
            }
            else if (pfad.StartsWith("/search"))
            {
                string text = pfad.StartsWith("/search/") ? pfad.Substring(8) : query["q"];
                int limit = query.ContainsKey("limit") ? int.Parse(query["limit"]) : 10;
                List<Ort> orte = Suchen(text).Take(limit).ToList();
                if (query["format"] == "json")
                {
                    typ = "application/json";
                    antwort = new JArray(orte.Select(o => o.Json())).ToString();
                }
                else
                {
                    // The outline is given whenever the polygon_svg key is present, even with the
                    // value 0; Nominatim adds geosvg only for polygon_svg=1.
                    antwort = "<searchresults>" + string.Concat(orte.Select(o => o.Xml(query.ContainsKey("polygon_svg")))) + "</searchresults>";
                }
            }
            else if (pfad == "/reverse")
            {
                antwort = Reverse(double.Parse(query["lat"], inv), double.Parse(query["lon"], inv));
            }
            else if (pfad.StartsWith("/api/0.6/node/") && knoten.ContainsKey(long.Parse(pfad.Substring(14))))
            {
                Element node = knoten[long.Parse(pfad.Substring(14))];
                // Only id, lat and lon are returned; a node from the OSM API also has version,
                // changeset, timestamp, user and visible attributes, and its tags.
                antwort = string.Format(inv, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<osm version=\"0.6\">\n <node id=\"{0}\" lat=\"{1:F7}\" lon=\"{2:F7}\"/>\n</osm>\n", node.id, node.lat, node.lon);
            }
            else
            {
                context.Response.StatusCode = 404;
                antwort = "not found";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(antwort);
            context.Response.ContentType = typ + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static Dictionary<string, string> Query(string text)
        {
            Dictionary<string, string> query = new Dictionary<string, string>();
            foreach (string teil in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int gleich = teil.IndexOf('=');
                query[gleich < 0 ? teil : teil.Substring(0, gleich)] = gleich < 0 ? "" : Uri.UnescapeDataString(teil.Substring(gleich + 1).Replace('+', ' '));
            }
            return query;
        }

        // ----------------------------------------------------------------- Overpass

        /// <summary>
        /// (area["name"="X"];)-&gt;.searchArea;(node["k"="v"](area.searchArea);way...;relation...;);out;&gt;;out skel qt;
        /// The elements that carry one of the tags and lie inside the area, then the member nodes of
        /// the ways among them, without tags.
        /// </summary>
        string Overpass(string data)
        {
            // Only the area name and the key=value filters are read from the query, and all other
            // Overpass QL is ignored; the real interpreter evaluates the whole query.
            Match gebiet = Regex.Match(data, "area\\[\"name\"=\"([^\"]*)\"\\]");
            Area area = daten.areas.FirstOrDefault(a => a.name == gebiet.Groups[1].Value);
            List<Element> treffer = new List<Element>();
            List<Element> mitglieder = new List<Element>();
            foreach (Match filter in Regex.Matches(data, "(node|way|relation)\\[\"([^\"]+)\"=\"([^\"]+)\"\\]\\(area\\.searchArea\\)"))
            {
                // Relation filters match nothing here, whereas the real service returns tagged
                // relations that lie in the area.
                List<Element> elemente = filter.Groups[1].Value == "node" ? daten.nodes : filter.Groups[1].Value == "way" ? daten.ways : new List<Element>();
                string wert;
                foreach (Element e in elemente)
                {
                    // A way counts only when its averaged node position lies inside the area,
                    // while real Overpass also returns ways that merely cross the area.
                    if (area != null && !treffer.Contains(e) && e.tags.TryGetValue(filter.Groups[2].Value, out wert) && wert == filter.Groups[3].Value && Innen(area, e.lat, e.lon))
                    {
                        treffer.Add(e);
                    }
                }
            }
            JArray elements = new JArray();
            foreach (Element e in treffer)
            {
                JObject o = new JObject { ["type"] = e.nodes == null ? "node" : "way", ["id"] = e.id };
                if (e.nodes == null)
                {
                    o["lat"] = e.lat;
                    o["lon"] = e.lon;
                }
                else
                {
                    o["nodes"] = new JArray(e.nodes);
                    mitglieder.AddRange(e.nodes.Select(id => knoten[id]));
                }
                o["tags"] = JObject.FromObject(e.tags);
                elements.Add(o);
            }
            foreach (Element n in mitglieder.Distinct())
            {
                elements.Add(new JObject { ["type"] = "node", ["id"] = n.id, ["lat"] = n.lat, ["lon"] = n.lon });
            }
            // The answer holds only version and elements; real Overpass JSON also carries
            // generator and osm3s fields.
            return new JObject { ["version"] = 0.6, ["elements"] = elements }.ToString();
        }

        static bool Innen(Area area, double lat, double lon)
        {
            bool innen = false;
            foreach (List<double[]> ring in area.parts)
            {
                for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
                {
                    if ((ring[i][1] > lat) != (ring[j][1] > lat) && lon < (ring[j][0] - ring[i][0]) * (lat - ring[i][1]) / (ring[j][1] - ring[i][1]) + ring[i][0])
                    {
                        innen = !innen;
                    }
                }
            }
            return innen;
        }

        // ----------------------------------------------------------------- Nominatim

        class Ort
        {
            public Area Area;
            public Element Element;
            public string Name;
            public double Lat;
            public double Lon;

            string Klasse
            {
                get
                {
                    if (Area != null)
                    {
                        return "boundary";
                    }
                    string[] arten = { "amenity", "leisure", "sport", "tourism", "shop" };
                    return arten.FirstOrDefault(Element.tags.ContainsKey) ?? "place";
                }
            }

            string Typ
            {
                get { return Area != null ? "administrative" : Klasse == "place" ? "house" : Element.tags[Klasse]; }
            }

            public JObject Json()
            {
                JObject geojson = new JObject();
                if (Area == null)
                {
                    geojson["type"] = "Point";
                    geojson["coordinates"] = new JArray(Lon, Lat);
                }
                else if (Area.parts.Count == 1)
                {
                    geojson["type"] = "Polygon";
                    geojson["coordinates"] = new JArray { Ring(Area.parts[0]) };
                }
                else
                {
                    geojson["type"] = "MultiPolygon";
                    geojson["coordinates"] = new JArray(Area.parts.Select(p => new JArray { Ring(p) }));
                }
                // geojson is always included here, and fields such as place_id, osm_type and
                // boundingbox are absent, whereas Nominatim adds geojson only for
                // polygon_geojson=1.
                return new JObject
                {
                    ["class"] = Klasse,
                    ["type"] = Typ,
                    ["display_name"] = Name,
                    ["lat"] = Lat.ToString(inv),
                    ["lon"] = Lon.ToString(inv),
                    ["geojson"] = geojson
                };
            }

            static JArray Ring(List<double[]> ring)
            {
                return new JArray(ring.Concat(new[] { ring[0] }).Select(p => new JArray(p[0], p[1])));
            }

            public string Xml(bool svg)
            {
                string geosvg = "";
                if (svg && Area != null)
                {
                    geosvg = " geosvg=\"" + string.Join(" ", Area.parts.Select(ring => "M " + string.Join(" L ", ring.Select(p => string.Format(inv, "{0} {1}", p[0], -p[1]))) + " Z")) + "\"";
                }
                return string.Format(inv, "<place lat=\"{0}\" lon=\"{1}\" display_name=\"{2}\" class=\"{3}\" type=\"{4}\"{5}/>", Lat, Lon, SecurityElement.Escape(Name), Klasse, Typ, geosvg);
            }
        }

        /// <summary>
        /// The places whose text holds every word of the query: the areas by their display name,
        /// first; then the nodes and ways with a name or an address, by their tags and the areas
        /// they lie in.
        /// </summary>
        IEnumerable<Ort> Suchen(string text)
        {
            string[] woerter = Woerter(text);
            foreach (Area area in daten.areas)
            {
                if (woerter.All(Woerter(area.display_name).Contains))
                {
                    List<double[]> ring = area.parts[0];
                    yield return new Ort { Area = area, Name = area.display_name, Lat = ring.Average(p => p[1]), Lon = ring.Average(p => p[0]) };
                }
            }
            foreach (Element e in daten.nodes.Concat(daten.ways).Where(e => e.tags.ContainsKey("name") || e.tags.ContainsKey("addr:street")))
            {
                IEnumerable<string> gebiete = daten.areas.Where(a => Innen(a, e.lat, e.lon)).Select(a => a.display_name);
                string name = string.Join(", ", e.tags.Values.Concat(gebiete));
                if (woerter.All(Woerter(name).Contains))
                {
                    yield return new Ort { Element = e, Name = name, Lat = e.lat, Lon = e.lon };
                }
            }
        }

        static string[] Woerter(string text)
        {
            return text.ToLowerInvariant().Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The nearest node with an address, and its address parts.</summary>
        string Reverse(double lat, double lon)
        {
            double faktor = Math.Cos(lat * Math.PI / 180);
            Element node = daten.nodes.Where(n => n.tags.ContainsKey("addr:street"))
                .OrderBy(n => Math.Pow(n.lat - lat, 2) + Math.Pow((n.lon - lon) * faktor, 2)).FirstOrDefault();
            if (node == null)
            {
                return "<reversegeocode><error>Unable to geocode</error></reversegeocode>";
            }
            // Only these five tags, taken from the one nearest node with addr:street, become
            // address parts. Nominatim's reverse answer builds a fuller address from the
            // surrounding places, for example the city from the enclosing boundary.
            string[,] teile = { { "road", "addr:street" }, { "house_number", "addr:housenumber" }, { "postcode", "addr:postcode" }, { "city", "addr:city" }, { "suburb", "addr:suburb" } };
            StringBuilder xml = new StringBuilder(string.Format(inv, "<reversegeocode><result lat=\"{0}\" lon=\"{1}\">{2}</result><addressparts>", node.lat, node.lon, SecurityElement.Escape(string.Join(", ", node.tags.Values))));
            for (int i = 0; i < teile.GetLength(0); i++)
            {
                string wert;
                if (node.tags.TryGetValue(teile[i, 1], out wert))
                {
                    xml.AppendFormat("<{0}>{1}</{0}>", teile[i, 0], SecurityElement.Escape(wert));
                }
            }
            return xml.Append("</addressparts></reversegeocode>").ToString();
        }
    }
}
