using BrightIdeasSoftware;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace POI_Collector
{
    /// <summary>
    /// Form whose controls and event wiring come from InitializeComponent at the end of the class.
    /// All state the handlers use lives in instance fields, so one form instance keeps its results
    /// from run to run.
    /// </summary>
    public class Form2 : Form
    {
        // --------------------------------------------------------------------------
        // ------------------- Start der Attribute und Funktionen -------------------
        // --------------------------------------------------------------------------

        double distance(double lat1, double lon1, double lat2, double lon2, char unit)
        {
            // Equal points return 0 directly.
            if ((lat1 == lat2) && (lon1 == lon2))
            {
                return 0;
            }
            else
            {
                // Uses the spherical law of cosines: the central angle is acos(sin φ1 sin φ2 + cos
                // φ1 cos φ2 cos Δλ), with every input in degrees and converted by deg2rad. That
                // angle goes back to degrees and then to statute miles. 'K' and 'N' rescale the
                // result to kilometres or nautical miles, and any other unit character leaves it
                // in miles.
                double theta = lon1 - lon2;
                double dist = Math.Sin(deg2rad(lat1)) * Math.Sin(deg2rad(lat2)) + Math.Cos(deg2rad(lat1)) * Math.Cos(deg2rad(lat2)) * Math.Cos(deg2rad(theta));
                // For nearly equal points rounding can push the sum just above 1, where Math.Acos
                // would return NaN, so it is capped at 1.
                dist = Math.Acos(Math.Min(dist, 1));
                dist = rad2deg(dist);
                // One degree of arc is 60 nautical miles, and 1.1515 turns nautical into statute
                // miles. Example: two points one degree of latitude apart on the same meridian
                // give an angle of 1°, so 60 × 1.1515 = 69.09 miles, and with 'K' 69.09 × 1.609344
                // ≈ 111.19 km.
                dist = dist * 60 * 1.1515;
                if (unit == 'K')
                {
                    dist = dist * 1.609344;
                }
                else if (unit == 'N')
                {
                    // 0.8684 turns statute miles back into nautical miles, so the 'N' result is
                    // about the arc in degrees times 60.
                    dist = dist * 0.8684;
                }

                return dist;
            }
        }
        private double deg2rad(double deg)
        {
            // Example: 180° gives π and 90° gives π/2.
            return (deg * System.Math.PI / 180.0);
        }

        private double rad2deg(double rad)
        {
            return (rad / System.Math.PI * 180.0);
        }

        private bool active;

        // Überprüfung ob sich der Punkt in einem Polygon befindet
        public bool PointInPolygon(float X, float Y, GMapPolygon gmpa)
        {
            // Winding test. n is the index of the last vertex, and the first GetAngle call covers
            // the closing edge from that vertex back to the first one, so the polygon need not
            // repeat its first point. Each call gives the signed angle, seen from (X, Y), between
            // two neighbouring vertices. For a point inside, these add up to about ±2π; for a
            // point outside they cancel to about 0, and 1 radian separates the two cases. Lat goes
            // into the first coordinate and Lng into the second, so X must be a latitude and Y a
            // longitude. At least one point is needed, because Points[n] is read before the loop.
            int n = gmpa.Points.Count - 1;

            float angle = GetAngle((float)gmpa.Points[n].Lat, (float)gmpa.Points[n].Lng, X, Y, (float)gmpa.Points[0].Lat, (float)gmpa.Points[0].Lng);
            for (int i = 0; i < n; ++i)
            {
                angle += GetAngle((float)gmpa.Points[i].Lat, (float)gmpa.Points[i].Lng, X, Y, (float)gmpa.Points[i + 1].Lat, (float)gmpa.Points[i + 1].Lng);
            }

            return Math.Abs(angle) > 1;
        }

        /// <summary>
        /// Returns the signed angle at B from ray BA to ray BC, in radians between −π and π, as
        /// Atan2 of the cross and dot products. Example: A = (1, 0), B = (0, 0), C = (0, 1) gives
        /// dot 0 and cross 1, so Atan2(1, 0) = π/2; swapping A and C gives cross −1 and so −π/2.
        /// </summary>
        public static float GetAngle(float Ax, float Ay, float Bx, float By, float Cx, float Cy)
        {
            float DotProduct = Form2.DotProduct(Ax, Ay, Bx, By, Cx, Cy);
            float CrossProduct = CrossProductLength(Ax, Ay, Bx, By, Cx, Cy);

            float Angle = (float)Math.Atan2(CrossProduct, DotProduct);

            return Angle;
        }

        /// <summary>
        /// Dot product of BA and BC. Its sign shows whether the angle at B is below or above 90°,
        /// and together with the cross product it fixes the quadrant in GetAngle.
        /// </summary>
        private static float DotProduct(float Ax, float Ay, float Bx, float By, float Cx, float Cy)
        {
            //Get Vector Dot Product (0-180)
            float BAx = Ax - Bx;
            float BAy = Ay - By;
            float BCx = Cx - Bx;
            float BCy = Cy - By;
            float Result = BAx * BCx + BAy * BCy;
            return Result;
        }

        /// <summary>
        /// z-component of BA × BC, which equals |BA|·|BC|·sin of the angle at B. It is positive
        /// when C lies counter-clockwise from A around B.
        /// </summary>
        public static float CrossProductLength(float Ax, float Ay, float Bx, float By, float Cx, float Cy)
        {

            //Get Cross Product (-180 - 180) 
            float BAx = Ax - Bx;
            float BAy = Ay - By;
            float BCx = Cx - Bx;
            float BCy = Cy - By;
            float Result = BAx * BCy - BAy * BCx;
            return Result;
        }

        public System.Windows.Forms.Form ursprung;

        /// <summary>
        /// Entries found by Collect runs. At the end of each run it is replaced by the filtered
        /// list, and that list object is what the ObjectListView shows and setMarker walks.
        /// </summary>
        List<POI> pOIs1 = new List<POI>();

        /// <summary>
        /// Marker layer for the entries. gMap_Load_1 adds it to the map, and it gains markers only
        /// in setMarker.
        /// </summary>
        GMapOverlay overlayPOI = new GMapOverlay();

        GMapPolygon gmp;

        private List<City> landkreise;

        /// <summary>
        /// buttonAdresse_Click and buttonDeleteNames_Click cast this to POI, so it must hold a POI,
        /// or at least not another type, when those handlers run.
        /// </summary>
        private object selectedO;

        /// <summary>
        /// Overpass request template. {0} is the area name taken from the town list, and {1} and
        /// {2} are the encoded node, way and relation statements built from urlpart1 and urlpart2
        /// for the chosen category. The answer is requested as JSON with a 25 second timeout.
        /// </summary>
        string searchurl = "http://overpass-api.de/api/interpreter?data=[out%3Ajson][timeout%3A25]%3B(area[%22name%22%3D%22{0}%22]%3B)-%3E.searchArea%3B({1}{2})%3Bout%3B%3E%3Bout%20skel%20qt%3B%0A";
        readonly string url = "https://nominatim.openstreetmap.org/search/{0}?format=json&polygon_geojson=1&bounded=1";

        /// <summary>
        /// buttonCollect_Click declares a local variable with the same name, so the article chosen
        /// there is not stored in this field.
        /// </summary>
        string artikel;

        string City;

        /// <summary>
        /// Shows the count of pOIs1, which after a run equals the number of entries handed to the
        /// list view.
        /// </summary>
        private void oLV_Scroll(object sender, ScrollEventArgs e)
        {
            labelErgebnisse.Text = "Ergebnisse: " + pOIs1.Count.ToString();
        }

        /// <summary>
        /// Reverse-geocodes the position of the selected entry's marker and copies street,
        /// postcode, locality and house number onto the entry. When no placemark comes back,
        /// address.Value throws before any field is written, and the empty catch leaves the entry
        /// as it was. The same happens when selectedO is null or its marker is null, because those
        /// dereferences are also inside the try.
        /// </summary>
        private void buttonAdresse_Click(object sender, EventArgs e)
        {
            POI currentPOI = (POI)selectedO;
            GeoCoderStatusCode statuscode;
            try
            {
                Placemark? address = OpenStreetMapProvider.Instance.GetPlacemark(new PointLatLng(currentPOI.returnMarker().Position.Lat, currentPOI.returnMarker().Position.Lng), out statuscode);
                currentPOI.adresse = address.Value.ThoroughfareName;
                currentPOI.plz = address.Value.PostalCodeNumber;
                currentPOI.ort = address.Value.LocalityName;
                currentPOI.hausnr = address.Value.HouseNo;
            }
            catch { }
        }

        private void buttonDeleteNames_Click(object sender, EventArgs e)
        {
            // With several rows selected, every selected entry gets an empty name. With one row or
            // none, only the entry in selectedO changes, so selectedO must then not be null.
            if (this.oLV.SelectedObjects.Count > 1)
            {
                foreach (var o in this.oLV.SelectedObjects)
                {
                    POI p = (POI)o;
                    p.name = "";
                }

            }
            else
            {
                POI p = (POI)selectedO;
                p.name = "";
            }

        }

        public Form2()
        {
            InitializeComponent();
            // Selects the first category and the first article, so SelectedItem is not null when
            // buttonCollect_Click reads it.
            comboBoxArtikel.SelectedIndex = 0;
            comboBoxTyp.SelectedIndex = 0;
            landkreise = new List<City>();
        }

        /// <summary>
        /// Collects the list view's current objects, including edits made in its cells, into a new
        /// list. The caller receives the same POI objects that the list view holds.
        /// </summary>
        public List<object> returnPOI()
        {
            List<object> liste = new List<object>();
            foreach (POI p in oLV.Objects)
            {
                liste.Add(p);
            }

            return liste;
        }

        /// <summary>
        /// Adds the text exactly as typed. An empty or repeated name is added too, and Collect then
        /// queries it as a town of its own.
        /// </summary>
        private void buttonAddCity_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Text = textBoxCity.Text;
            listViewCity.Items.Add(lvi);
        }

        /// <summary>
        /// Removes every selected town from the list that Collect queries.
        /// </summary>
        private void buttonDeleteCity_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in listViewCity.Items)
            {
                if (lvi.Selected == true)
                {
                    listViewCity.Items.Remove(lvi);
                }
            }

        }

        // Suchalgorithmus
        private void buttonCollect_Click(object sender, EventArgs e)
        {
            //Liste der Rootobjekte vom Typ POI
            List<RootObjectStations> RO = new List<RootObjectStations>();

            //Urls zum erstellen der Abfrage werden hier vor dem Start der Suche erstellt
            string url1 = "";
            // Collect works in three stages on the UI thread. It builds and sends one Overpass
            // query per town, turns each returned element into a POI, then drops generated-name
            // entries that lie close to others and shows the result. All requests and geocoding
            // calls are synchronous, so the form does not respond until the run ends.
            string url2 = "";
            // Hides the field of the same name. It is filled from comboBoxArtikel below and copied
            // onto each new entry.
            string artikel = "";
            bool bma = false;
            bool gemausr = false;
            bool extkh = false;
            bool autopatuebertr = false;
            bool objals = false;
            string namegebaeude = "";
            string namegebaeude2 = "";
            string standardartikel = "";

            try
            {
                // Picks the Overpass tag filter for the chosen category, plus two name stems.
                // namegebaeude is the category value finally stored on each entry. namegebaeude2
                // is the stem for names built when OSM has none. Categories without a case here
                // leave url2 empty, and the search stops with a message below.
                switch (comboBoxTyp.SelectedItem.ToString())
                {
                    case "Arztpraxis":
                        //{0} steht für die Stadt
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22doctors%22]");
                        namegebaeude = "Arztpraxis";
                        namegebaeude2 = "Praxis";
                        standardartikel = "die";
                        break;

                    case "Feuerwache / Feuerwehrgerätehaus":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22fire_station%22]");
                        namegebaeude = "Feuerwehrgerätehaus";
                        namegebaeude2 = "Feuerwehrhaus";
                        standardartikel = "das";
                        break;

                    case "Pflegeheim":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22nursing_home%22]");
                        namegebaeude = "Altenheim";
                        namegebaeude2 = "Altenheim";
                        standardartikel = "das";
                        break;

                    case "Altenheim":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22retirement_home%22]");
                        namegebaeude = "Altenheim";
                        namegebaeude2 = "Altenheim";
                        standardartikel = "das";
                        break;

                    case "Soziale Einrichtungen":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22social_facility%22]");
                        namegebaeude = "Altenheim";
                        namegebaeude2 = "Behindertenwohnheim";
                        standardartikel = "das";
                        break;

                    case "JVA":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22jail%22]");
                        namegebaeude = "JVA";
                        namegebaeude2 = "JVA";
                        standardartikel = "die";
                        break;

                    case "Kindergarten":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22kindergarten%22]");
                        namegebaeude = "Kindergarten";
                        namegebaeude2 = "Kindergarten";
                        standardartikel = "der";
                        break;

                    case "Freibad":
                        url2 = String.Format(urlpart2, "[%22leisure%22%3D%22swimming_pool%22]");
                        namegebaeude = "Freibad";
                        namegebaeude2 = "Freibad";
                        standardartikel = "das";
                        break;

                    case "Fußballplatz":
                        // Only this category fills url1. The soccer filter and the pitch
                        // filter are unioned into one query. For every other category {1} stays
                        // empty.
                        url1 = String.Format(urlpart1, "[%22sport%22%3D%22soccer%22]");
                        url2 = String.Format(urlpart2, "[%22leisure%22%3D%22pitch%22]");
                        namegebaeude = "Fußballplatz";
                        namegebaeude2 = "Sportplatz";
                        standardartikel = "der";
                        break;

                    case "Schule":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22school%22]");
                        namegebaeude = "Schule";
                        namegebaeude2 = "";
                        standardartikel = "die";
                        break;

                    case "Universität":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22university%22]");
                        namegebaeude = "Schule";
                        namegebaeude2 = "Universität";
                        standardartikel = "die";
                        break;

                    case "Einkaufszentrum":
                        url2 = String.Format(urlpart2, "[%22shop%22%3D%22mall%22]");
                        namegebaeude = "Einkaufszentrum";
                        namegebaeude2 = "Einkaufszentrum";
                        standardartikel = "das";
                        break;

                    case "Bahnübergang":
                        url2 = String.Format(urlpart2, "[%22railway%22%3D%22level_crossing%22]");
                        namegebaeude = "Bahnübergang";
                        namegebaeude2 = "Bahnübergang";
                        standardartikel = "der";
                        break;

                    case "Bankfiliale":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22bank%22]");
                        namegebaeude = "Bankfiliale";
                        namegebaeude2 = "Bank";
                        standardartikel = "die";
                        break;

                    case "Bauernhof":
                        url2 = String.Format(urlpart2, "[%22landuse%22%3D%22farmyard%22]");
                        namegebaeude = "Bauernhof";
                        namegebaeude2 = "Bauernhof";
                        standardartikel = "der";
                        break;

                    case "Begräbnisstätte (Groß)":
                        url2 = String.Format(urlpart2, "[%22landuse%22%3D%22cemetery%22]");
                        namegebaeude = "Begräbnisstätte";
                        namegebaeude2 = "Friedhof";
                        standardartikel = "der";
                        break;

                    case "Begräbnisstätte (Klein)":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22grave_yard%22]");
                        namegebaeude = "Begräbnisstätte";
                        namegebaeude2 = "Friedhof";
                        standardartikel = "der";
                        break;

                    case "Blutbank":
                        url2 = String.Format(urlpart2, "[%22healthcare%22%3D%22blood_bank%22]");
                        namegebaeude = "Blutbank";
                        namegebaeude2 = "Blutbank";
                        standardartikel = "die";
                        break;

                    case "DiskothekClubhaus":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22nightclub%22]");
                        namegebaeude = "DiskothekClubhaus";
                        namegebaeude2 = "Diskothek";
                        standardartikel = "die";
                        break;

                    case "Fernverkehrsbahnhof":
                        url2 = String.Format(urlpart2, "[%22building%22%3D%22train_station%22]");
                        namegebaeude = "Fernverkehrsbahnhof";
                        namegebaeude2 = "Bahnhof";
                        standardartikel = "der";
                        break;

                    case "Polizeiwache":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22police%22]");
                        namegebaeude = "Polizeiwache";
                        namegebaeude2 = "Polizeiwache";
                        standardartikel = "die";
                        break;

                    case "GroßesUnternehmenFirmaIndustrie":
                        url2 = String.Format(urlpart2, "[%22landuse%22%3D%22industrial%22]");
                        namegebaeude = "GroßesUnternehmenFirmaIndustrie";
                        namegebaeude2 = "Firma";
                        standardartikel = "die";
                        break;

                    case "Tankstelle":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22fuel%22]");
                        namegebaeude = "Tankstelle";
                        namegebaeude2 = "Tankstelle";
                        standardartikel = "die";
                        break;

                    case "Krankenhaus":
                        url2 = String.Format(urlpart2, "[%22amenity%22%3D%22hospital%22]");
                        namegebaeude = "Krankenhaus";
                        namegebaeude2 = "Krankenhaus";
                        standardartikel = "das";
                        break;
                }

                // Returns before any request is sent, leaving pOIs1, the list view and the map
                // unchanged.
                if (url2 == "")
                {
                    MessageBox.Show("Für " + comboBoxTyp.Text + " ist keine Suche hinterlegt.", "Keine Suche");
                    return;
                }

                // comboBoxArtikel holds only these three items, so artikel ends up equal to the
                // selection.
                switch (comboBoxArtikel.SelectedItem.ToString())
                {
                    case "der":
                        artikel = "der";
                        break;

                    case "die":
                        artikel = "die";
                        break;

                    case "das":
                        artikel = "das";
                        break;
                }

                // Each flag is read once here and copied onto every entry this run creates,
                // whichever branch creates it.
                if (checkBoxBMA.Checked)
                {
                    bma = true;
                }

                if (checkBoxGemAusr.Checked)
                {
                    gemausr = true;
                }

                if (checkExtKH.Checked)
                {
                    extkh = true;
                }

                if (checkBoxAutoPatUebertr.Checked)
                {
                    autopatuebertr = true;
                }

                if (checkBoxObjAlsAnr.Checked)
                {
                    objals = true;
                }

                else { objals = false; }

                // One request per listed town, sent one after another. If a request throws, the
                // catch below stops the remaining towns and says so. The results already in RO keep
                // their order, so j still matches.
                foreach (ListViewItem lvi in listViewCity.Items)
                {
                    //Gibt die fertige URL an
                    string URL = searchurl;
                    //Gibt den Namen der Stadt an
                    string stadtname = lvi.Text;
                    //{0} steht für die Stadt
                    URL = String.Format(URL, stadtname, url1, url2);

                    // Example: for the town "Neustadt" with category Krankenhaus, {0} becomes
                    // Neustadt, {1} stays empty and {2} holds the node, way and relation
                    // statements for amenity=hospital. FindStations.read fetches and parses the
                    // answer, and one RootObjectStations is added per town, in list order.
                    RO.Add(FindStations.read(URL));
                }

            }

            catch (Exception ex)
            {
                // Only the first failure is reported. Results from towns queried before it are
                // still processed below.
                MessageBox.Show("Fehler bei der Abfrage: " + ex.Message, "Fehler");
            }

            //Die Riesen Schleife

            int j = 0;
            // RO and the town list share the same order, so j picks the town whose query produced
            // robj. cityname then becomes City on each entry and the extra search text in the
            // geocoding fallbacks.
            foreach (RootObjectStations robj in RO)
            {
                int count2 = 0;
                // count numbers the kept entries of one town from 0 upward and restarts for each
                // town, so an id is unique only together with City. The id is set before it is
                // known whether the entry is kept, but count grows only for kept entries, so kept
                // ids stay consecutive.
                int count = 0;
                string cityname;
                ListViewItem lvi = listViewCity.Items[j];
                cityname = lvi.Text;

                foreach (ElementStations element in robj.elements)
                {
                    // Becomes true only where a branch succeeds in filling coordinates and
                    // address. Every other element, including one without tags, is discarded at
                    // the end of the loop body.
                    bool adddiese = false;
                    //Liest einzelne Objekte aus der Liste aus
                    POI poi = new POI();

                    if (element.tags != null)
                    {
                        //Fügt dem jeweiligen, neuen POI eine ID und den zugehörigen Cityname zu.
                        poi.id = count;
                        poi.City = cityname;
                        // addrCity, set here to the search town, is a different member from
                        // addrcity, which the branches below test. The geocoding fallbacks append
                        // addrCity to narrow the search to the town.
                        element.tags.addrCity = cityname;
                        // ------------------------------------------ Neue Suchfunktion -------------------------------------------
                        // Zieht die Koordinaten aus dem ausgelesenen Element und fügt die entsprechende Adresse hinzu
                        if (element.lat != 0 && element.lon != 0)
                        {
                            // Case 1: the element has its own coordinates plus both town and
                            // street tags, so everything is copied from the tags without a network
                            // call.
                            if (element.tags.addrcity != null && element.tags.addrstreet != null)
                            {
                                //Name
                                poi.name = element.tags.name;
                                //Namen kommen eindeutig aus Namen (1. Falls der Name im OSM vorhanden ist)
                                //Koordinaten
                                poi.lat = element.lat;
                                poi.lon = element.lon;

                                poi.ort = element.tags.addrcity;
                                poi.adresse = element.tags.addrstreet;
                                poi.plz = element.tags.addrpostcode;
                                poi.hausnr = element.tags.addrhousenumber;
                                poi.artikel = artikel;
                                poi.bma = bma;
                                poi.teilort = element.tags.addrsuburb;
                                poi.kopie = false;

                                poi.autompatuebertr = autopatuebertr;
                                poi.externeskh = extkh;
                                poi.gemeinsamausr = gemausr;
                                poi.objalsanrufer = objals;

                                adddiese = true;
                            }

                            else
                            {
                                // fügt dem jeweiligen, neuen POI den Namen aus dem OSM zu und die Street
                                //Name
                                poi.name = element.tags.name;
                                //Koordinaten
                                poi.lat = element.lat;
                                poi.lon = element.lon;

                                try
                                {
                                    // Case 2: coordinates are present but the address tags are
                                    // incomplete. The coordinates are rounded to four decimals
                                    // (about 11 m in latitude) by formatting and parsing in the
                                    // current culture, so 52.516274 becomes 52.5163, and the
                                    // rounded point is reverse-geocoded. The entry keeps the
                                    // unrounded coordinates.
                                    double lat = Convert.ToDouble(poi.lat.ToString("N4"));
                                    double lon = Convert.ToDouble(poi.lon.ToString("N4"));

                                    // sucht anhand der Koordinaten nach der passenden Adresse
                                    GeoCoderStatusCode statuscode;
                                    Placemark? address = OpenStreetMapProvider.Instance.GetPlacemark(new PointLatLng(lat, lon), out statuscode);

                                    // When no placemark is found, Value throws, the empty catch
                                    // swallows it, and the element is dropped because adddiese
                                    // stays false.
                                    poi.adresse = address.Value.ThoroughfareName;
                                    poi.plz = address.Value.PostalCodeNumber;
                                    poi.ort = address.Value.LocalityName;
                                    poi.hausnr = address.Value.HouseNo;
                                    poi.artikel = artikel;
                                    poi.bma = bma;
                                    // The suburb comes from the tag, while street, postcode and
                                    // locality come from the placemark.
                                    poi.teilort = element.tags.addrsuburb;
                                    poi.gemeinsamausr = gemausr;
                                    poi.externeskh = extkh;
                                    poi.autompatuebertr = autopatuebertr;
                                    poi.objalsanrufer = objals;

                                    adddiese = true;
                                }

                                catch
                                {

                                }
                            }
                        }

                        // Wenn es keine Koordinaten gibt wird es ausgeschlossen => Kann man dann noch nutzen
                        // wenn man Street, Postcode und City hat
                        // oder wenn man einen Namen hat oder city und street

                        // Workaround für Punktangaben die nicht funktioniert haben
                        else
                        {
                            // Case 3: no usable coordinates, but street and town tags exist. The
                            // point comes from forward geocoding the text "street housenumber,
                            // postcode town", such as "Hauptstraße 5, 12345 Neustadt". A missing
                            // house number or postcode only leaves a blank in that text, because
                            // concatenating null adds nothing.
                            if (element.tags.addrcity != null && element.tags.addrstreet != null)
                            {
                                try
                                {
                                    GeoCoderStatusCode statuscode;
                                    PointLatLng? koordinaten = OpenStreetMapProvider.Instance.GetPoint(element.tags.addrstreet + " " +
                                                                                element.tags.addrhousenumber
                                                                                + ", " + element.tags.addrpostcode
                                                                                + " " + element.tags.addrcity, out statuscode);
                                    poi.name = element.tags.name;
                                    poi.lat = koordinaten.Value.Lat;
                                    poi.lon = koordinaten.Value.Lng;
                                    poi.ort = element.tags.addrcity;
                                    poi.adresse = element.tags.addrstreet;
                                    poi.plz = element.tags.addrpostcode;
                                    poi.hausnr = element.tags.addrhousenumber;
                                    poi.artikel = artikel;
                                    poi.bma = bma;
                                    poi.teilort = element.tags.addrsuburb;
                                    poi.gemeinsamausr = gemausr;
                                    poi.externeskh = extkh;
                                    poi.autompatuebertr = autopatuebertr;
                                    poi.objalsanrufer = objals;

                                    adddiese = true;
                                }

                                catch
                                {

                                }
                            }

                            else
                            {
                                // The remaining cases need a non-empty name and choose the search
                                // text by which of the town and street tags exist. At most one of
                                // the three conditions can hold for an element, since the case
                                // with both tags was handled above.
                                if (element.tags.name != null && element.tags.name != "" && element.tags.addrcity == null && element.tags.addrstreet == null)
                                {
                                    try
                                    {
                                        GeoCoderStatusCode statuscode;
                                        // The search text is the name plus the search town. The
                                        // point found is then reverse-geocoded for the address,
                                        // and teilort comes from the placemark's Neighborhood, not
                                        // from the tags.
                                        PointLatLng? koordinaten = OpenStreetMapProvider.Instance.GetPoint(element.tags.name + " " + element.tags.addrCity, out statuscode);
                                        poi.name = element.tags.name;
                                        poi.lat = koordinaten.Value.Lat;
                                        poi.lon = koordinaten.Value.Lng;

                                        Placemark? address = OpenStreetMapProvider.Instance.GetPlacemark(new PointLatLng(poi.lat, poi.lon), out statuscode);
                                        poi.adresse = address.Value.ThoroughfareName;
                                        poi.plz = address.Value.PostalCodeNumber;
                                        poi.ort = address.Value.LocalityName;
                                        poi.hausnr = address.Value.HouseNo;
                                        poi.artikel = artikel;
                                        poi.bma = bma;
                                        poi.teilort = address.Value.Neighborhood;
                                        poi.gemeinsamausr = gemausr;
                                        poi.externeskh = extkh;
                                        poi.autompatuebertr = autopatuebertr;
                                        poi.objalsanrufer = objals;

                                        adddiese = true;
                                    }

                                    catch
                                    {

                                    }
                                }

                                // Named element with a town but no street: the search text repeats
                                // the town, once from the tag and once from the search list.
                                if (element.tags.name != null && element.tags.name != "" && element.tags.addrcity != null && element.tags.addrstreet == null)
                                {
                                    try
                                    {
                                        GeoCoderStatusCode statuscode;
                                        PointLatLng? koordinaten = OpenStreetMapProvider.Instance.GetPoint(element.tags.name + " " + element.tags.addrcity + " " + element.tags.addrCity, out statuscode);
                                        poi.name = element.tags.name;
                                        poi.lat = koordinaten.Value.Lat;
                                        poi.lon = koordinaten.Value.Lng;

                                        Placemark? address = OpenStreetMapProvider.Instance.GetPlacemark(new PointLatLng(poi.lat, poi.lon), out statuscode);
                                        poi.adresse = address.Value.ThoroughfareName;
                                        poi.plz = address.Value.PostalCodeNumber;
                                        poi.ort = address.Value.LocalityName;
                                        poi.hausnr = address.Value.HouseNo;
                                        poi.artikel = artikel;
                                        poi.bma = bma;
                                        poi.teilort = address.Value.Neighborhood;
                                        poi.gemeinsamausr = gemausr;
                                        poi.externeskh = extkh;
                                        poi.autompatuebertr = autopatuebertr;
                                        poi.objalsanrufer = objals;

                                        adddiese = true;
                                    }

                                    catch
                                    {

                                    }
                                }

                                // Named element with a street tag but no town tag: the search uses
                                // name, street and search town, followed by the same reverse
                                // lookup.
                                if (element.tags.name != null && element.tags.name != "" && element.tags.addrcity == null && element.tags.addrstreet != null)
                                {
                                    try
                                    {
                                        GeoCoderStatusCode statuscode;
                                        PointLatLng? koordinaten = OpenStreetMapProvider.Instance.GetPoint(element.tags.name + " " + element.tags.addrstreet + " " + element.tags.addrCity, out statuscode);
                                        poi.name = element.tags.name;
                                        poi.lat = koordinaten.Value.Lat;
                                        poi.lon = koordinaten.Value.Lng;

                                        Placemark? address = OpenStreetMapProvider.Instance.GetPlacemark(new PointLatLng(poi.lat, poi.lon), out statuscode);
                                        poi.adresse = address.Value.ThoroughfareName;
                                        poi.plz = address.Value.PostalCodeNumber;
                                        poi.ort = address.Value.LocalityName;
                                        poi.hausnr = address.Value.HouseNo;
                                        poi.artikel = artikel;
                                        poi.bma = bma;
                                        poi.teilort = address.Value.Neighborhood;
                                        poi.gemeinsamausr = gemausr;
                                        poi.externeskh = extkh;
                                        poi.autompatuebertr = autopatuebertr;
                                        poi.objalsanrufer = objals;

                                        adddiese = true;
                                    }

                                    catch
                                    {

                                    }

                                }

                                //Workaround, wenn keine Koordinaten vorhanden sind, sondern ein Verweis auf eine andere Koordinate
                                if (element.tags.name == null && element.tags.addrcity == null && element.tags.addrstreet == null && element.lat == 0 && element.lon == 0)
                                {
                                    // Last fallback, for elements with no name, no town, no
                                    // street, and lat and lon both 0. It fetches the first id in
                                    // nodes from the OpenStreetMap API and uses that node's
                                    // position for the entry.
                                    if (element.nodes != null)
                                    {
                                        if (element.nodes.Count > 0)
                                        {
                                            if (element.nodes != null && element.lat == 0 && element.lon == 0)
                                            {
                                                poi.id = count;
                                                poi.City = cityname;
                                                // ElementAt(0) is the first listed node, and its
                                                // position stands for the whole element.
                                                string osmPointId = Convert.ToString(element.nodes.ElementAt(0));

                                                // {0} takes the node id. The response is read below
                                                // as plain text, not parsed as XML or JSON.
                                                const string urlapiosm = @"https://api.openstreetmap.org/api/0.6/node/{0}";

                                                WebClient client = new WebClient();
                                                client.Headers.Add("User-Agent", "LST-Mod-Creater");
                                                // A failed request leaves content empty; the
                                                // parse below then fails and drops the element.
                                                string content = "";
                                                try
                                                {
                                                    content = client.DownloadString(String.Format(urlapiosm, osmPointId));
                                                }
                                                catch
                                                {

                                                }
                                                client.Dispose();
                                                string lat = "";
                                                string lon = "";
                                                int ilat = 0;
                                                int ilon = 0;


                                                // Finds the first "lat" and "lon" in the response
                                                // text. +5 skips the attribute name and the opening
                                                // `="`. Then it takes the value up to the closing
                                                // quote. Text that fails to parse is caught below,
                                                // and the element is dropped.
                                                if (content.Contains("lat") && content.Contains("lon"))
                                                {
                                                    ilat = content.IndexOf("lat", 0);
                                                    // Example: if content holds lat="52.5" with "lat"
                                                    // starting at index 10, the value starts at 15, the
                                                    // closing quote is found at 19, and Substring(15, 4)
                                                    // gives "52.5".
                                                    lat = content.Substring(ilat + 5, content.IndexOf('"', ilat + 5) - ilat - 5);
                                                    ilon = content.IndexOf("lon", 0);
                                                    lon = content.Substring(ilon + 5, content.IndexOf('"', ilon + 5) - ilon - 5);
                                                }

                                                try
                                                {
                                                    // The invariant culture makes the dot the decimal
                                                    // separator whatever the machine's culture. An empty
                                                    // string left by a failed download throws here, and
                                                    // the element is dropped.
                                                    poi.lat = Convert.ToDouble(lat, System.Globalization.CultureInfo.InvariantCulture);
                                                    poi.lon = Convert.ToDouble(lon, System.Globalization.CultureInfo.InvariantCulture);

                                                    GeoCoderStatusCode statuscode;
                                                    Placemark? address = OpenStreetMapProvider.Instance.GetPlacemark(new PointLatLng(poi.lat, poi.lon), out statuscode);

                                                    poi.adresse = address.Value.ThoroughfareName;
                                                    poi.plz = address.Value.PostalCodeNumber;
                                                    poi.ort = address.Value.LocalityName;
                                                    poi.hausnr = address.Value.HouseNo;
                                                    poi.artikel = artikel;
                                                    poi.bma = bma;
                                                    poi.teilort = address.Value.Neighborhood;
                                                    poi.gemeinsamausr = gemausr;
                                                    poi.externeskh = extkh;
                                                    poi.autompatuebertr = autopatuebertr;
                                                    poi.objalsanrufer = objals;
                                                    // Replaced below by namegebaeude2 + " " + town,
                                                    // which the duplicate pass below looks for.
                                                    poi.name = namegebaeude + " " + poi.ort;
                                                    adddiese = true;
                                                }


                                                catch
                                                {

                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }

                        // amenity holds the combo text during the school check below and becomes
                        // namegebaeude once the entry is kept. The name set in the branches is
                        // overwritten next: an element with an OSM name keeps it, and one without
                        // gets namegebaeude2 + " " + ort. Example: an unnamed Feuerwache whose ort
                        // is "Neustadt" becomes "Feuerwehrhaus Neustadt". For Schule, whose
                        // namegebaeude2 is empty, the name starts with a space.
                        poi.amenity = comboBoxTyp.Text;

                        if (element.tags.name == null)
                        {
                            poi.name = namegebaeude2 + " " + poi.ort;
                        }

                        else
                        {
                            poi.name = element.tags.name;
                        }


                        // Checken, ob es eine Schule ist. Wenn es eine Schule ist, soll falsche Artikel korrigiert welrden.
                        if (poi.amenity == "Schule")
                        {

                            // Runs only when the chosen category text is "Schule". The checks run
                            // in order, so a name that contains both "Gymnasium" and "schule" ends
                            // with "die".
                            if (poi.name.Contains("Gymnasium"))
                            {
                                poi.artikel = "das";
                            }

                            if (poi.name.Contains("Schule") || poi.name.Contains("schule") || poi.name.Contains("Universität") || poi.name.Contains("universität"))
                            {
                                poi.artikel = "die";
                            }
                        }

                    }

                    // Wenn es Koords sind oder eine Adresse wird der POI zu den anderen POIs in die Liste gepackt
                    if (adddiese == true)
                    {
                        // The entry joins pOIs1 at once, so entries from earlier towns and earlier
                        // runs are all in the list that the duplicate pass walks.
                        pOIs1.Add(poi);
                        // Switches to the stored category value. For example, the Pflegeheim
                        // search stores "Altenheim".
                        poi.amenity = namegebaeude;
                        count++;
                        count2++;
                    }
                }
                j++;
            }

            // Workaround für Ortschaften und Straßen, die keiner Ortschaft zugeordnet werden können
            foreach (POI p in pOIs1)
            {
                // Only entries whose name equals namegebaeude2 + " " + ort are checked. Those are
                // the generated names, or a real OSM name that happens to read the same.
                if (p.name == namegebaeude2 + " " + p.ort)
                {
                    foreach (POI p2 in pOIs1)
                    {
                        if (p != p2 && p2.kopie == false)
                        {
                            // Compares against every other entry not dropped yet, named or
                            // generated. The cost is quadratic in the list size.
                            double diff = distance(p2.lat, p2.lon, p.lat, p.lon, 'K');
                            // 0.1 km = 100 m. A checked entry within 100 m of any other entry is
                            // dropped. Of two checked entries within 100 m of each other, the
                            // later one stays.
                            if (diff <= 0.1)
                            {
                                p.kopie = true;
                            }
                        }
                    }
                }
            }

            // Keeps the entries not marked as copies, in their original order. pOIs1 is then
            // pointed at this new list, after the old list object is emptied.
            List<POI> newList = new List<POI>();
            foreach (POI p in pOIs1)
            {
                if (p.kopie == false)
                {
                    newList.Add(p);
                }
            }

            pOIs1.Clear();
            pOIs1 = newList;

            // The count is taken after duplicates were dropped and includes entries kept from
            // earlier runs.
            MessageBox.Show("Es wurden " + Convert.ToString(pOIs1.Count) + " Points of Interest gefunden.",
                             "Anzahl gefundener Objekte");
            //OLV zeichnen
            this.oLV.SetObjects(pOIs1);
            // Karte zeichnen
            setMarker();
        }

        /// <summary>
        /// Creates each entry's marker on first use through setzeMarker and adds it to overlayPOI.
        /// An entry that already has a marker is added only if the overlay lacks that marker, so
        /// calling this after every run never adds a second marker for the same entry.
        /// </summary>
        private void setMarker()
        {
            foreach (POI p in pOIs1)
            {
                if (p.returnMarker() == null)
                {
                    p.setzeMarker();
                    overlayPOI.Markers.Add(p.returnMarker());
                }

                else
                {
                    if (!overlayPOI.Markers.Contains(p.returnMarker()))
                    {
                        overlayPOI.Markers.Add(p.returnMarker());
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the map when the control loads: OpenStreetMap tiles, zoom 10, and overlayPOI
        /// attached, so markers that setMarker adds later appear on the map.
        /// </summary>
        private void gMap_Load_1(object sender, EventArgs e)
        {
            // config map             
            gMap.MapProvider = GMapProviders.OpenStreetMap;
            // UserAgent is set through the type name, so it is a static property whose value all
            // providers in the process share.
            GMapProvider.UserAgent = "POI-Collector by norrovik";
            gMap.MapProvider = OpenStreetMapProvider.Instance;
            gMap.ShowCenter = false;
            gMap.DisableFocusOnMouseEnter = true;
            gMap.Zoom = 10;
            gMap.Overlays.Add(overlayPOI);
            GeoCoderStatusCode statuscode;
            // Centres the map on a geocoded landmark. If that lookup returns no point, the map
            // stays where it is.
            PointLatLng? koordinaten = OpenStreetMapProvider.Instance.GetPoint("Brandenburger Tor", out statuscode) ?? gMap.Position;
            // koordinaten always has a value here because of the ?? fallback, so Value cannot
            // throw.
            gMap.Position = new PointLatLng(koordinaten.Value.Lat, koordinaten.Value.Lng);
        }

        /// <summary>
        /// Designer container. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The check boxes among these are read once per Collect run and copied onto every new
        /// entry. Each OLVColumn shows the POI member named by its AspectName, and a column with
        /// CheckBoxes set shows a bool member as a check box.
        /// </summary>
        private CheckBox checkBoxObjAlsAnr;
        private OLVColumn olvOrt;
        private OLVColumn olvLat;
        private OLVColumn olvLon;
        private OLVColumn olvLkr;
        private OLVColumn olvKategorie;
        private OLVColumn olvObjAlsAnrufer;
        private OLVColumn olvGemAusr;
        private OLVColumn olvExtKh;
        private OLVColumn olvAutoPatUebertr;
        private Button buttonNameOrtschaft;
        private RadioButton radioButtonDavor;
        private RadioButton radioButtonDanach;
        private ComboBox comboBoxArtikel;
        private ObjectListView oLV;
        private OLVColumn olvName;
        private OLVColumn olvNameVerbal;
        private OLVColumn olvGenuss;
        private OLVColumn olvBMA;
        private OLVColumn olvStrasse;
        private OLVColumn olvHausnr;
        private OLVColumn olvPlz;
        private OLVColumn olvTeilort;
        private CheckBox checkBoxOrt;
        private CheckBox checkBoxBMA;
        private Panel panelStrasseOrt;
        private TextBox textBoxKuerzel;
        private Button buttonKuerzelVor;
        private Button buttonKuerzelNach;
        private Label labelFuerAlle;
        private CheckBox checkBoxAutoPatUebertr;
        private CheckBox checkExtKH;
        private CheckBox checkBoxGemAusr;
        private Panel panel1;
        private Label labelArtikel;
        private CheckBox checkBoxStraße;
        private Label labelErgebnisse;
        private Button buttonKoordSetzen;
        private Button buttonCollect;
        private Label labelTyp;
        private ComboBox comboBoxTyp;
        private Button buttonDeleteCity;
        private Button buttonAddCity;
        private Label labelDoppelklick;
        private Label labelNameCity;
        private TextBox textBoxCity;
        private Label labelOrtAdd;
        private ListView listViewCity;
        private ColumnHeader columnHeaderCity;
        private Label labelZustaendigkeit;
        private GMapControl gMap;

        /// <summary>
        /// Same template as urlpart2. {0} takes an encoded tag filter, repeated for node, way and
        /// relation within area.searchArea and joined by encoded semicolons. Filling both templates
        /// and placing them side by side in searchurl joins the two filters in one union query.
        /// </summary>
        string urlpart1 = "node{0}(area.searchArea)%3Bway{0}(area.searchArea)%3Brelation{0}(area.searchArea)%3B";
        /// <summary>
        /// Example: with "[%22amenity%22%3D%22fuel%22]" it yields node, way and relation statements
        /// for amenity=fuel, which searchurl places in {2}.
        /// </summary>
        string urlpart2 = "node{0}(area.searchArea)%3Bway{0}(area.searchArea)%3Brelation{0}(area.searchArea)%3B";


        /// <summary>
        /// Designer Dispose: when disposing, it releases the components container, then lets the
        /// base Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxObjAlsAnr = new System.Windows.Forms.CheckBox();
            this.olvOrt = new BrightIdeasSoftware.OLVColumn();
            this.olvLat = new BrightIdeasSoftware.OLVColumn();
            this.olvLon = new BrightIdeasSoftware.OLVColumn();
            this.olvLkr = new BrightIdeasSoftware.OLVColumn();
            this.olvKategorie = new BrightIdeasSoftware.OLVColumn();
            this.olvObjAlsAnrufer = new BrightIdeasSoftware.OLVColumn();
            this.olvGemAusr = new BrightIdeasSoftware.OLVColumn();
            this.olvExtKh = new BrightIdeasSoftware.OLVColumn();
            this.olvAutoPatUebertr = new BrightIdeasSoftware.OLVColumn();
            this.checkBoxStraße = new System.Windows.Forms.CheckBox();
            this.buttonNameOrtschaft = new System.Windows.Forms.Button();
            this.radioButtonDavor = new System.Windows.Forms.RadioButton();
            this.radioButtonDanach = new System.Windows.Forms.RadioButton();
            this.comboBoxArtikel = new System.Windows.Forms.ComboBox();
            this.oLV = new BrightIdeasSoftware.ObjectListView();
            this.olvName = new BrightIdeasSoftware.OLVColumn();
            this.olvNameVerbal = new BrightIdeasSoftware.OLVColumn();
            this.olvGenuss = new BrightIdeasSoftware.OLVColumn();
            this.olvBMA = new BrightIdeasSoftware.OLVColumn();
            this.olvStrasse = new BrightIdeasSoftware.OLVColumn();
            this.olvHausnr = new BrightIdeasSoftware.OLVColumn();
            this.olvPlz = new BrightIdeasSoftware.OLVColumn();
            this.olvTeilort = new BrightIdeasSoftware.OLVColumn();
            this.checkBoxOrt = new System.Windows.Forms.CheckBox();
            this.checkBoxBMA = new System.Windows.Forms.CheckBox();
            this.panelStrasseOrt = new System.Windows.Forms.Panel();
            this.textBoxKuerzel = new System.Windows.Forms.TextBox();
            this.buttonKuerzelVor = new System.Windows.Forms.Button();
            this.buttonKuerzelNach = new System.Windows.Forms.Button();
            this.labelFuerAlle = new System.Windows.Forms.Label();
            this.checkBoxAutoPatUebertr = new System.Windows.Forms.CheckBox();
            this.checkExtKH = new System.Windows.Forms.CheckBox();
            this.checkBoxGemAusr = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelArtikel = new System.Windows.Forms.Label();
            this.labelErgebnisse = new System.Windows.Forms.Label();
            this.buttonKoordSetzen = new System.Windows.Forms.Button();
            this.buttonCollect = new System.Windows.Forms.Button();
            this.labelTyp = new System.Windows.Forms.Label();
            this.comboBoxTyp = new System.Windows.Forms.ComboBox();
            this.buttonDeleteCity = new System.Windows.Forms.Button();
            this.buttonAddCity = new System.Windows.Forms.Button();
            this.labelDoppelklick = new System.Windows.Forms.Label();
            this.labelNameCity = new System.Windows.Forms.Label();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.labelOrtAdd = new System.Windows.Forms.Label();
            this.listViewCity = new System.Windows.Forms.ListView();
            this.columnHeaderCity = new System.Windows.Forms.ColumnHeader();
            this.labelZustaendigkeit = new System.Windows.Forms.Label();
            this.gMap = new GMap.NET.WindowsForms.GMapControl();
            ((System.ComponentModel.ISupportInitialize)(this.oLV)).BeginInit();
            this.panelStrasseOrt.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxObjAlsAnr
            // 
            this.checkBoxObjAlsAnr.AutoSize = true;
            this.checkBoxObjAlsAnr.Checked = true;
            this.checkBoxObjAlsAnr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxObjAlsAnr.Location = new System.Drawing.Point(301, 237);
            this.checkBoxObjAlsAnr.Name = "checkBoxObjAlsAnr";
            this.checkBoxObjAlsAnr.Size = new System.Drawing.Size(110, 17);
            this.checkBoxObjAlsAnr.TabIndex = 134;
            this.checkBoxObjAlsAnr.Text = "Objekt als Anrufer";
            this.checkBoxObjAlsAnr.UseVisualStyleBackColor = true;
            // 
            // olvOrt
            // 
            this.olvOrt.AspectName = "ort";
            this.olvOrt.Text = "Ort";
            this.olvOrt.Width = 180;
            // 
            // olvLat
            // 
            this.olvLat.AspectName = "lat";
            this.olvLat.Text = "Lat-Koord.";
            // 
            // olvLon
            // 
            this.olvLon.AspectName = "lon";
            this.olvLon.Text = "Lng-Koord.";
            // 
            // olvLkr
            // 
            this.olvLkr.AspectName = "lkr";
            this.olvLkr.Text = "Landkreis";
            this.olvLkr.Width = 93;
            // 
            // olvKategorie
            // 
            this.olvKategorie.AspectName = "amenity";
            this.olvKategorie.Text = "Kategorie";
            // 
            // olvObjAlsAnrufer
            // 
            this.olvObjAlsAnrufer.AspectName = "objalsanrufer";
            this.olvObjAlsAnrufer.CheckBoxes = true;
            this.olvObjAlsAnrufer.Text = "Obj. als Anrufer";
            // 
            // olvGemAusr
            // 
            this.olvGemAusr.AspectName = "gemeinsamausr";
            this.olvGemAusr.CheckBoxes = true;
            this.olvGemAusr.Text = "Gem. Ausrücken";
            // 
            // olvExtKh
            // 
            this.olvExtKh.AspectName = "externeskh";
            this.olvExtKh.CheckBoxes = true;
            this.olvExtKh.Text = "Externes KH";
            // 
            // olvAutoPatUebertr
            // 
            this.olvAutoPatUebertr.AspectName = "autompatuebertr";
            this.olvAutoPatUebertr.CheckBoxes = true;
            this.olvAutoPatUebertr.Text = "Autom. Patientenübertragung";
            // 
            // checkBoxStraße
            // 
            this.checkBoxStraße.AutoSize = true;
            this.checkBoxStraße.Location = new System.Drawing.Point(5, 8);
            this.checkBoxStraße.Name = "checkBoxStraße";
            this.checkBoxStraße.Size = new System.Drawing.Size(57, 17);
            this.checkBoxStraße.TabIndex = 82;
            this.checkBoxStraße.Text = "Straße";
            this.checkBoxStraße.UseVisualStyleBackColor = true;
            // 
            // buttonNameOrtschaft
            // 
            this.buttonNameOrtschaft.Enabled = false;
            this.buttonNameOrtschaft.Location = new System.Drawing.Point(241, 4);
            this.buttonNameOrtschaft.Name = "buttonNameOrtschaft";
            this.buttonNameOrtschaft.Size = new System.Drawing.Size(190, 23);
            this.buttonNameOrtschaft.TabIndex = 75;
            this.buttonNameOrtschaft.Text = "Straße und/oder Ort hinzufügen";
            this.buttonNameOrtschaft.UseVisualStyleBackColor = true;
            // 
            // radioButtonDavor
            // 
            this.radioButtonDavor.AutoSize = true;
            this.radioButtonDavor.Checked = true;
            this.radioButtonDavor.Location = new System.Drawing.Point(112, 7);
            this.radioButtonDavor.Name = "radioButtonDavor";
            this.radioButtonDavor.Size = new System.Drawing.Size(54, 17);
            this.radioButtonDavor.TabIndex = 80;
            this.radioButtonDavor.TabStop = true;
            this.radioButtonDavor.Text = "Davor";
            this.radioButtonDavor.UseVisualStyleBackColor = true;
            // 
            // radioButtonDanach
            // 
            this.radioButtonDanach.AutoSize = true;
            this.radioButtonDanach.Location = new System.Drawing.Point(172, 7);
            this.radioButtonDanach.Name = "radioButtonDanach";
            this.radioButtonDanach.Size = new System.Drawing.Size(63, 17);
            this.radioButtonDanach.TabIndex = 81;
            this.radioButtonDanach.TabStop = true;
            this.radioButtonDanach.Text = "Danach";
            this.radioButtonDanach.UseVisualStyleBackColor = true;
            // 
            // comboBoxArtikel
            // 
            this.comboBoxArtikel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxArtikel.FormattingEnabled = true;
            this.comboBoxArtikel.Items.AddRange(new object[] {
            "der",
            "die",
            "das"});
            this.comboBoxArtikel.Location = new System.Drawing.Point(87, 207);
            this.comboBoxArtikel.Name = "comboBoxArtikel";
            this.comboBoxArtikel.Size = new System.Drawing.Size(368, 21);
            this.comboBoxArtikel.TabIndex = 116;
            // 
            // oLV
            // 
            this.oLV.AllColumns.Add(this.olvName);
            this.oLV.AllColumns.Add(this.olvNameVerbal);
            this.oLV.AllColumns.Add(this.olvGenuss);
            this.oLV.AllColumns.Add(this.olvBMA);
            this.oLV.AllColumns.Add(this.olvStrasse);
            this.oLV.AllColumns.Add(this.olvHausnr);
            this.oLV.AllColumns.Add(this.olvPlz);
            this.oLV.AllColumns.Add(this.olvOrt);
            this.oLV.AllColumns.Add(this.olvTeilort);
            this.oLV.AllColumns.Add(this.olvLat);
            this.oLV.AllColumns.Add(this.olvLon);
            this.oLV.AllColumns.Add(this.olvLkr);
            this.oLV.AllColumns.Add(this.olvKategorie);
            this.oLV.AllColumns.Add(this.olvObjAlsAnrufer);
            this.oLV.AllColumns.Add(this.olvGemAusr);
            this.oLV.AllColumns.Add(this.olvExtKh);
            this.oLV.AllColumns.Add(this.olvAutoPatUebertr);
            this.oLV.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.oLV.CellEditUseWholeCell = false;
            this.oLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvName,
            this.olvNameVerbal,
            this.olvGenuss,
            this.olvBMA,
            this.olvStrasse,
            this.olvHausnr,
            this.olvPlz,
            this.olvOrt,
            this.olvLat,
            this.olvLon,
            this.olvLkr,
            this.olvKategorie,
            this.olvObjAlsAnrufer,
            this.olvGemAusr,
            this.olvExtKh,
            this.olvAutoPatUebertr});
            this.oLV.Cursor = System.Windows.Forms.Cursors.Default;
            this.oLV.FullRowSelect = true;
            this.oLV.GridLines = true;
            this.oLV.HideSelection = false;
            this.oLV.Location = new System.Drawing.Point(0, 413);
            this.oLV.Name = "oLV";
            this.oLV.ShowGroups = false;
            this.oLV.Size = new System.Drawing.Size(1252, 221);
            this.oLV.TabIndex = 115;
            this.oLV.UseCompatibleStateImageBehavior = false;
            this.oLV.View = System.Windows.Forms.View.Details;
            this.oLV.Scroll += new System.EventHandler<System.Windows.Forms.ScrollEventArgs>(this.oLV_Scroll);
            // 
            // olvName
            // 
            this.olvName.AspectName = "name";
            this.olvName.Text = "Name";
            this.olvName.Width = 202;
            // 
            // olvNameVerbal
            // 
            this.olvNameVerbal.AspectName = "nameverbal";
            this.olvNameVerbal.Text = "Name (verbal)";
            this.olvNameVerbal.Width = 39;
            // 
            // olvGenuss
            // 
            this.olvGenuss.AspectName = "artikel";
            this.olvGenuss.Text = "Genus";
            // 
            // olvBMA
            // 
            this.olvBMA.AspectName = "bma";
            this.olvBMA.CheckBoxes = true;
            this.olvBMA.Text = "BMA";
            this.olvBMA.Width = 40;
            // 
            // olvStrasse
            // 
            this.olvStrasse.AspectName = "adresse";
            this.olvStrasse.Text = "Straße";
            this.olvStrasse.Width = 180;
            // 
            // olvHausnr
            // 
            this.olvHausnr.AspectName = "hausnr";
            this.olvHausnr.Text = "Hausnr";
            this.olvHausnr.Width = 46;
            // 
            // olvPlz
            // 
            this.olvPlz.AspectName = "plz";
            this.olvPlz.Text = "PLZ";
            this.olvPlz.Width = 46;
            // 
            // olvTeilort
            // 
            this.olvTeilort.AspectName = "teilort";
            this.olvTeilort.IsVisible = false;
            this.olvTeilort.Text = "Teilort";
            // 
            // checkBoxOrt
            // 
            this.checkBoxOrt.AutoSize = true;
            this.checkBoxOrt.Location = new System.Drawing.Point(66, 8);
            this.checkBoxOrt.Name = "checkBoxOrt";
            this.checkBoxOrt.Size = new System.Drawing.Size(40, 17);
            this.checkBoxOrt.TabIndex = 83;
            this.checkBoxOrt.Text = "Ort";
            this.checkBoxOrt.UseVisualStyleBackColor = true;
            // 
            // checkBoxBMA
            // 
            this.checkBoxBMA.AutoSize = true;
            this.checkBoxBMA.Location = new System.Drawing.Point(87, 237);
            this.checkBoxBMA.Name = "checkBoxBMA";
            this.checkBoxBMA.Size = new System.Drawing.Size(128, 17);
            this.checkBoxBMA.TabIndex = 118;
            this.checkBoxBMA.Text = "Aktive BMA festlegen";
            this.checkBoxBMA.UseVisualStyleBackColor = true;
            // 
            // panelStrasseOrt
            // 
            this.panelStrasseOrt.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelStrasseOrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStrasseOrt.Controls.Add(this.checkBoxStraße);
            this.panelStrasseOrt.Controls.Add(this.buttonNameOrtschaft);
            this.panelStrasseOrt.Controls.Add(this.radioButtonDavor);
            this.panelStrasseOrt.Controls.Add(this.radioButtonDanach);
            this.panelStrasseOrt.Controls.Add(this.checkBoxOrt);
            this.panelStrasseOrt.Location = new System.Drawing.Point(461, 382);
            this.panelStrasseOrt.Name = "panelStrasseOrt";
            this.panelStrasseOrt.Size = new System.Drawing.Size(439, 32);
            this.panelStrasseOrt.TabIndex = 128;
            // 
            // textBoxKuerzel
            // 
            this.textBoxKuerzel.Location = new System.Drawing.Point(7, 6);
            this.textBoxKuerzel.Name = "textBoxKuerzel";
            this.textBoxKuerzel.Size = new System.Drawing.Size(210, 20);
            this.textBoxKuerzel.TabIndex = 77;
            // 
            // buttonKuerzelVor
            // 
            this.buttonKuerzelVor.Location = new System.Drawing.Point(224, 4);
            this.buttonKuerzelVor.Name = "buttonKuerzelVor";
            this.buttonKuerzelVor.Size = new System.Drawing.Size(112, 23);
            this.buttonKuerzelVor.TabIndex = 78;
            this.buttonKuerzelVor.Text = "Begriff vor Name einfügen";
            this.buttonKuerzelVor.UseVisualStyleBackColor = true;
            // 
            // buttonKuerzelNach
            // 
            this.buttonKuerzelNach.Location = new System.Drawing.Point(342, 4);
            this.buttonKuerzelNach.Name = "buttonKuerzelNach";
            this.buttonKuerzelNach.Size = new System.Drawing.Size(109, 23);
            this.buttonKuerzelNach.TabIndex = 87;
            this.buttonKuerzelNach.Text = "Begriff nach Name einfügen";
            this.buttonKuerzelNach.UseVisualStyleBackColor = true;
            // 
            // labelFuerAlle
            // 
            this.labelFuerAlle.AutoSize = true;
            this.labelFuerAlle.Location = new System.Drawing.Point(17, 237);
            this.labelFuerAlle.Name = "labelFuerAlle";
            this.labelFuerAlle.Size = new System.Drawing.Size(45, 13);
            this.labelFuerAlle.TabIndex = 133;
            this.labelFuerAlle.Text = "Für Alle:";
            // 
            // checkBoxAutoPatUebertr
            // 
            this.checkBoxAutoPatUebertr.AutoSize = true;
            this.checkBoxAutoPatUebertr.Location = new System.Drawing.Point(87, 306);
            this.checkBoxAutoPatUebertr.Name = "checkBoxAutoPatUebertr";
            this.checkBoxAutoPatUebertr.Size = new System.Drawing.Size(241, 17);
            this.checkBoxAutoPatUebertr.TabIndex = 132;
            this.checkBoxAutoPatUebertr.Text = "Automatische Patientenübertragung festlegen";
            this.checkBoxAutoPatUebertr.UseVisualStyleBackColor = true;
            // 
            // checkExtKH
            // 
            this.checkExtKH.AutoSize = true;
            this.checkExtKH.Location = new System.Drawing.Point(87, 283);
            this.checkExtKH.Name = "checkExtKH";
            this.checkExtKH.Size = new System.Drawing.Size(179, 17);
            this.checkExtKH.TabIndex = 131;
            this.checkExtKH.Text = "Externes Krankenhaus festlegen";
            this.checkExtKH.UseVisualStyleBackColor = true;
            // 
            // checkBoxGemAusr
            // 
            this.checkBoxGemAusr.AutoSize = true;
            this.checkBoxGemAusr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.checkBoxGemAusr.Location = new System.Drawing.Point(87, 260);
            this.checkBoxGemAusr.Name = "checkBoxGemAusr";
            this.checkBoxGemAusr.Size = new System.Drawing.Size(192, 17);
            this.checkBoxGemAusr.TabIndex = 130;
            this.checkBoxGemAusr.Text = "Gemeinsames Ausrücken festlegen";
            this.checkBoxGemAusr.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.PeachPuff;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.textBoxKuerzel);
            this.panel1.Controls.Add(this.buttonKuerzelVor);
            this.panel1.Controls.Add(this.buttonKuerzelNach);
            this.panel1.Location = new System.Drawing.Point(0, 382);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(462, 32);
            this.panel1.TabIndex = 129;
            // 
            // labelArtikel
            // 
            this.labelArtikel.AutoSize = true;
            this.labelArtikel.Location = new System.Drawing.Point(17, 210);
            this.labelArtikel.Name = "labelArtikel";
            this.labelArtikel.Size = new System.Drawing.Size(36, 13);
            this.labelArtikel.TabIndex = 117;
            this.labelArtikel.Text = "Artikel";
            // 
            // labelErgebnisse
            // 
            this.labelErgebnisse.AutoSize = true;
            this.labelErgebnisse.Location = new System.Drawing.Point(1144, 391);
            this.labelErgebnisse.Name = "labelErgebnisse";
            this.labelErgebnisse.Size = new System.Drawing.Size(62, 13);
            this.labelErgebnisse.TabIndex = 121;
            this.labelErgebnisse.Text = "Ergebnisse:";
            // 
            // buttonKoordSetzen
            // 
            this.buttonKoordSetzen.Location = new System.Drawing.Point(1172, 12);
            this.buttonKoordSetzen.Name = "buttonKoordSetzen";
            this.buttonKoordSetzen.Size = new System.Drawing.Size(75, 23);
            this.buttonKoordSetzen.TabIndex = 120;
            this.buttonKoordSetzen.Text = "Koord";
            this.buttonKoordSetzen.UseVisualStyleBackColor = true;
            // 
            // buttonCollect
            // 
            this.buttonCollect.BackColor = System.Drawing.SystemColors.Info;
            this.buttonCollect.Location = new System.Drawing.Point(8, 329);
            this.buttonCollect.Name = "buttonCollect";
            this.buttonCollect.Size = new System.Drawing.Size(447, 47);
            this.buttonCollect.TabIndex = 114;
            this.buttonCollect.Text = "Collect";
            this.buttonCollect.UseVisualStyleBackColor = false;
            this.buttonCollect.Click += new System.EventHandler(this.buttonCollect_Click);
            // 
            // labelTyp
            // 
            this.labelTyp.AutoSize = true;
            this.labelTyp.Location = new System.Drawing.Point(17, 183);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(25, 13);
            this.labelTyp.TabIndex = 113;
            this.labelTyp.Text = "Typ";
            // 
            // comboBoxTyp
            // 
            this.comboBoxTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTyp.Items.AddRange(new object[] {
            "Arztpraxis",
            "Altenheim",
            "Pflegeheim",
            "Soziale Einrichtungen",
            "Bahnübergang",
            "Bankfiliale",
            "Bauernhof",
            "Begräbnisstätte (Groß)",
            "Begräbnisstätte (Klein)",
            "Blutbank",
            "DiskothekClubhaus",
            "Einkaufszentrum",
            "Fernverkehrsbahnhof",
            "Feuerwache / Feuerwehrgerätehaus",
            "Freibad",
            "Fußballplatz",
            "GroßesUnternehmenFirmaIndustrie",
            "JVA",
            "Kindergarten",
            "Krankenhaus",
            "Polizeiwache",
            "Rettungswache",
            "Schule",
            "SportarenaStadion",
            "Strassentunnel",
            "Tankstelle"});
            this.comboBoxTyp.Location = new System.Drawing.Point(87, 180);
            this.comboBoxTyp.Name = "comboBoxTyp";
            this.comboBoxTyp.Size = new System.Drawing.Size(368, 21);
            this.comboBoxTyp.TabIndex = 112;
            // 
            // buttonDeleteCity
            // 
            this.buttonDeleteCity.Location = new System.Drawing.Point(273, 146);
            this.buttonDeleteCity.Name = "buttonDeleteCity";
            this.buttonDeleteCity.Size = new System.Drawing.Size(182, 23);
            this.buttonDeleteCity.TabIndex = 111;
            this.buttonDeleteCity.Text = "Stadt entfernen";
            this.buttonDeleteCity.UseVisualStyleBackColor = true;
            this.buttonDeleteCity.Click += new System.EventHandler(this.buttonDeleteCity_Click);
            // 
            // buttonAddCity
            // 
            this.buttonAddCity.Location = new System.Drawing.Point(69, 77);
            this.buttonAddCity.Name = "buttonAddCity";
            this.buttonAddCity.Size = new System.Drawing.Size(186, 23);
            this.buttonAddCity.TabIndex = 110;
            this.buttonAddCity.Text = "Stadt Hinzufügen";
            this.buttonAddCity.UseVisualStyleBackColor = true;
            this.buttonAddCity.Click += new System.EventHandler(this.buttonAddCity_Click);
            // 
            // labelDoppelklick
            // 
            this.labelDoppelklick.BackColor = System.Drawing.SystemColors.Info;
            this.labelDoppelklick.Location = new System.Drawing.Point(462, 357);
            this.labelDoppelklick.Name = "labelDoppelklick";
            this.labelDoppelklick.Size = new System.Drawing.Size(790, 19);
            this.labelDoppelklick.TabIndex = 123;
            this.labelDoppelklick.Text = "Doppelklick auf Karte, um neue Position zu setzen!";
            this.labelDoppelklick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDoppelklick.Visible = false;
            // 
            // labelNameCity
            // 
            this.labelNameCity.AutoSize = true;
            this.labelNameCity.Location = new System.Drawing.Point(17, 57);
            this.labelNameCity.Name = "labelNameCity";
            this.labelNameCity.Size = new System.Drawing.Size(38, 13);
            this.labelNameCity.TabIndex = 109;
            this.labelNameCity.Text = "Name:";
            // 
            // textBoxCity
            // 
            this.textBoxCity.Location = new System.Drawing.Point(69, 54);
            this.textBoxCity.Name = "textBoxCity";
            this.textBoxCity.Size = new System.Drawing.Size(186, 20);
            this.textBoxCity.TabIndex = 108;
            // 
            // labelOrtAdd
            // 
            this.labelOrtAdd.AutoSize = true;
            this.labelOrtAdd.Location = new System.Drawing.Point(17, 35);
            this.labelOrtAdd.Name = "labelOrtAdd";
            this.labelOrtAdd.Size = new System.Drawing.Size(90, 13);
            this.labelOrtAdd.TabIndex = 107;
            this.labelOrtAdd.Text = "Stadt hinzufügen:";
            // 
            // listViewCity
            // 
            this.listViewCity.BackColor = System.Drawing.Color.White;
            this.listViewCity.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCity});
            this.listViewCity.FullRowSelect = true;
            this.listViewCity.GridLines = true;
            this.listViewCity.HideSelection = false;
            this.listViewCity.Location = new System.Drawing.Point(273, 24);
            this.listViewCity.Name = "listViewCity";
            this.listViewCity.Size = new System.Drawing.Size(182, 119);
            this.listViewCity.TabIndex = 106;
            this.listViewCity.UseCompatibleStateImageBehavior = false;
            this.listViewCity.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderCity
            // 
            this.columnHeaderCity.Text = "Stadt";
            this.columnHeaderCity.Width = 178;
            // 
            // labelZustaendigkeit
            // 
            this.labelZustaendigkeit.AutoSize = true;
            this.labelZustaendigkeit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZustaendigkeit.Location = new System.Drawing.Point(12, 9);
            this.labelZustaendigkeit.Name = "labelZustaendigkeit";
            this.labelZustaendigkeit.Size = new System.Drawing.Size(117, 13);
            this.labelZustaendigkeit.TabIndex = 105;
            this.labelZustaendigkeit.Text = "Zuständigkeitsbereiche";
            // 
            // gMap
            // 
            this.gMap.Bearing = 0F;
            this.gMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gMap.CanDragMap = true;
            this.gMap.EmptyTileColor = System.Drawing.Color.Navy;
            this.gMap.GrayScaleMode = false;
            this.gMap.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShowAll;
            this.gMap.LevelsKeepInMemory = 5;
            this.gMap.Location = new System.Drawing.Point(461, 7);
            this.gMap.MarkersEnabled = true;
            this.gMap.MaxZoom = 20;
            this.gMap.MinZoom = 2;
            this.gMap.MouseWheelZoomEnabled = true;
            this.gMap.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionWithoutCenter;
            this.gMap.Name = "gMap";
            this.gMap.NegativeMode = false;
            this.gMap.PolygonsEnabled = true;
            this.gMap.RetryLoadTile = 0;
            this.gMap.RoutesEnabled = true;
            this.gMap.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.gMap.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this.gMap.ShowTileGridLines = false;
            this.gMap.Size = new System.Drawing.Size(791, 369);
            this.gMap.TabIndex = 104;
            this.gMap.Zoom = 0D;
            this.gMap.Load += new System.EventHandler(this.gMap_Load_1);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 641);
            this.Controls.Add(this.checkBoxObjAlsAnr);
            this.Controls.Add(this.comboBoxArtikel);
            this.Controls.Add(this.oLV);
            this.Controls.Add(this.checkBoxBMA);
            this.Controls.Add(this.panelStrasseOrt);
            this.Controls.Add(this.labelFuerAlle);
            this.Controls.Add(this.checkBoxAutoPatUebertr);
            this.Controls.Add(this.checkExtKH);
            this.Controls.Add(this.checkBoxGemAusr);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelArtikel);
            this.Controls.Add(this.labelErgebnisse);
            this.Controls.Add(this.buttonKoordSetzen);
            this.Controls.Add(this.buttonCollect);
            this.Controls.Add(this.labelTyp);
            this.Controls.Add(this.comboBoxTyp);
            this.Controls.Add(this.buttonDeleteCity);
            this.Controls.Add(this.buttonAddCity);
            this.Controls.Add(this.labelDoppelklick);
            this.Controls.Add(this.labelNameCity);
            this.Controls.Add(this.textBoxCity);
            this.Controls.Add(this.labelOrtAdd);
            this.Controls.Add(this.listViewCity);
            this.Controls.Add(this.labelZustaendigkeit);
            this.Controls.Add(this.gMap);
            this.Name = "Form2";
            this.Text = "Alternative Suche";
            ((System.ComponentModel.ISupportInitialize)(this.oLV)).EndInit();
            this.panelStrasseOrt.ResumeLayout(false);
            this.panelStrasseOrt.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
