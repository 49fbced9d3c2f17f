using GMap.NET.WindowsForms;

namespace POI_Collector1
{
    /// <summary>A district added by hand: its name as typed and its outline.</summary>
    public class Lkr
    {
        public string name;
        public GMapPolygon polygon;
    }
}
