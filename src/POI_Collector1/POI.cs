using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

namespace POI_Collector1
{
    /// <summary>One collected place, a row of the list and an entry of poi.xml and poi.csv.</summary>
    public class POI
    {
        public int id;
        public string lkr;
        public string name;
        public string nameverbal;
        public string artikel;
        public bool bma;
        public string adresse;
        public string hausnr;
        public string plz;
        public string ort;
        public string teilort;
        public double lat;
        public double lon;
        public string amenity;
        public bool objalsanrufer;
        public bool gemeinsamausr;
        public bool externeskh;
        public bool autompatuebertr;
        public bool kopie;

        // Not a public field, so that XmlSerializer leaves it out of poi.xml.
        private GMapMarker marker;

        public void setzeMarker()
        {
            marker = new GMarkerGoogle(new PointLatLng(lat, lon), GMarkerGoogleType.red);
        }

        public GMapMarker returnMarker()
        {
            return marker;
        }

        public void aktualisiereMarker()
        {
            // An entry from the alternative search has no marker until the next setMarker.
            if (marker != null)
            {
                marker.Position = new PointLatLng(lat, lon);
            }
        }
    }
}
