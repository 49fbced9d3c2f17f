// Stand-in for GMap.NET (not served by any registry here): the geographic value types the
// program uses.
namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    /// <summary>An address found by reverse geocoding.</summary>
    public struct Placemark
    {
        public string ThoroughfareName { get; set; }
        public string HouseNo { get; set; }
        public string PostalCodeNumber { get; set; }
        public string LocalityName { get; set; }
        public string Neighborhood { get; set; }
    }

    public enum GeoCoderStatusCode
    {
        OK,
        ZeroResults,
        ServiceError
    }

    public enum MouseWheelZoomType
    {
        MousePositionWithoutCenter
    }
}
