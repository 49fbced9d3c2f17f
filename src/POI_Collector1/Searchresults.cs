using System.Xml.Serialization;

namespace POI_Collector1
{
    /// <summary>The geocoder's XML search answer, with the first place found.</summary>
    [XmlRoot("searchresults")]
    public class Searchresults
    {
        [XmlElement("place")]
        public SearchresultsPlace Place;
    }

    public class SearchresultsPlace
    {
        /// <summary>The outline as an SVG path, "M lon -lat L lon -lat ... Z".</summary>
        [XmlAttribute("geosvg")]
        public string Geosvg;

        [XmlAttribute("lat")]
        public string Lat;

        [XmlAttribute("lon")]
        public string Lon;
    }
}
