using GMap.NET.WindowsForms;

namespace POI_Collector1
{
    /// <summary>A listed district: its name, as typed or as loaded, and its outline.</summary>
    public class Lkr
    {
        public string name;
        public GMapPolygon polygon;
    }
}
