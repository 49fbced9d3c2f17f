using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace POI_Collector1
{
    /// <summary>One result of the geocoder's JSON search (polygon_geojson=1).</summary>
    public class GrenzeLkr
    {
        [JsonProperty("class")]
        public string Class;

        [JsonProperty("display_name")]
        public string DisplayName;

        [JsonProperty("geojson")]
        public Geojson Geojson;

        public static List<GrenzeLkr> FromJson(string json)
        {
            return JsonConvert.DeserializeObject<List<GrenzeLkr>>(json);
        }
    }

    public class Geojson
    {
        [JsonProperty("type")]
        public string Type;

        /// <summary>The entries of the GeoJSON "coordinates", one per ring (Polygon) or part (MultiPolygon).</summary>
        [JsonProperty("coordinates")]
        public List<GeojsonCoordinate> Coordinates;
    }

    /// <summary>
    /// One entry of "coordinates". AnythingArrayArray is that entry read as lists of lists; it
    /// stays null where the entry is a number or a position (Point, LineString).
    /// </summary>
    [JsonConverter(typeof(GeojsonCoordinateConverter))]
    public class GeojsonCoordinate
    {
        public List<List<CoordinateCoordinate>> AnythingArrayArray;
    }

    /// <summary>Either a number (Double) or a position, lon and lat (DoubleArray).</summary>
    public class CoordinateCoordinate
    {
        public double? Double;
        public List<double> DoubleArray;
    }

    class GeojsonCoordinateConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(GeojsonCoordinate);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken eintrag = JToken.Load(reader);
            GeojsonCoordinate coordinate = new GeojsonCoordinate();
            if (eintrag is JArray && eintrag.All(t => t is JArray))
            {
                coordinate.AnythingArrayArray = eintrag.Select(liste => liste.Select(c => c is JArray
                    ? new CoordinateCoordinate { DoubleArray = c.ToObject<List<double>>() }
                    : new CoordinateCoordinate { Double = c.Value<double>() }).ToList()).ToList();
            }
            return coordinate;
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
