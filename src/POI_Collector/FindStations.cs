using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace POI_Collector
{
    /// <summary>Downloads an Overpass JSON answer.</summary>
    public class FindStations
    {
        public static RootObjectStations read(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return JsonConvert.DeserializeObject<RootObjectStations>(client.DownloadString(url));
            }
        }
    }

    public class RootObjectStations
    {
        public List<ElementStations> elements;
    }

    /// <summary>A node (lat, lon) or a way (nodes, no position); member nodes come without tags.</summary>
    public class ElementStations
    {
        public double lat;
        public double lon;
        public List<long> nodes;
        public TagsStations tags;
    }

    public class TagsStations
    {
        public string name;

        [JsonProperty("addr:city")]
        public string addrcity;

        [JsonProperty("addr:street")]
        public string addrstreet;

        [JsonProperty("addr:postcode")]
        public string addrpostcode;

        [JsonProperty("addr:housenumber")]
        public string addrhousenumber;

        [JsonProperty("addr:suburb")]
        public string addrsuburb;

        /// <summary>The district searched (set by the main window).</summary>
        public string addrlkr;

        /// <summary>The city searched (set by the alternative search).</summary>
        public string addrCity;
    }
}
