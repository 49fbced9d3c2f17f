/*
 * Collects points of interest of one chosen type from OpenStreetMap inside named districts, shows
 * them as map markers and list rows, lets them be edited, and saves them as XML or
 * semicolon-separated text. Adding a district fetches its outline from Nominatim and stores it in
 * landkreise under the same text as its row in listViewLkr. Collect queries the Overpass API once
 * per row, fills missing coordinates or addresses by geocoding, and keeps only hits that lie
 * inside the matching outline and are not duplicates, so a district must be added or loaded before
 * collecting. pOIs is shared by the list view, the marker overlay and both exports. selectedO, the
 * last object clicked, is the target of single-object edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using GMap.NET;
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;
using POI_Collector;

namespace POI_Collector1
{

    public partial class Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Percent-encoded Overpass query template: {0} is the area name, and {1} and {2} are
        /// filter parts built from urlpart1 and urlpart2, joined into one union. The query asks for
        /// JSON with a 25 second timeout. It prints the matching objects and then, after recursing
        /// down, the bare nodes of their ways; those bare nodes carry no tags and are skipped in
        /// buttonCollect_Click.
        /// </summary>
        private string searchurl = "http://overpass-api.de/api/interpreter?data=[out%3Ajson][timeout%3A25]%3B(area[%22name%22%3D%22{0}%22]%3B)-%3E.searchArea%3B({1}{2})%3Bout%3B%3E%3Bout%20skel%20qt%3B%0A";
        /// <summary>
        /// Nominatim search for a district name, which is inserted into the path as typed. It asks
        /// for JSON output with the outline as GeoJSON; buttonAddLkr_Click keeps only results whose
        /// class is boundary.
        /// </summary>
        private readonly string url = "https://nominatim.openstreetmap.org/search/{0}?format=json&polygon_geojson=1&bounded=1";
        /// <summary>
        /// Filter part for one tag filter {0}: the same filter applied to nodes, ways and relations
        /// within the searched area. urlpart2 has the same text; only the Fußballplatz case fills
        /// both, so that objects matching either filter come back.
        /// </summary>
        private string urlpart1 = "node{0}(area.searchArea)%3Bway{0}(area.searchArea)%3Brelation{0}(area.searchArea)%3B";
        private string urlpart2 = "node{0}(area.searchArea)%3Bway{0}(area.searchArea)%3Brelation{0}(area.searchArea)%3B";
        /// <summary>
        /// Default folder for poi.xml and poi.csv. The constructor appends a backslash and shows
        /// the result in textBoxSpeicherort, whose text is the path that every later save, load and
        /// export actually uses.
        /// </summary>
        private string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /// <summary>
        /// Second search window. button2_Click reads its results and returns early if the window
        /// was never opened or is already closed.
        /// </summary>
        POI_Collector.Form2 alternativeSuche;
        /// <summary>
        /// Binds the list view to pOIs. buttonCollect_Click later replaces pOIs with a new list,
        /// which is why it and the load and transfer handlers call SetObjects again.
        /// </summary>
        public Form()
        {
            InitializeComponent();
            path = path + "\\";
            this.textBoxSpeicherort.Text = path;
            oLV.SetObjects(pOIs); //setzt die Datenquelle für unsere OLV (hier: pOIs)
            // FindString finds the designer's entry, so comboBoxTyp.SelectedItem has a value when
            // Collect first reads it.
            comboBoxTyp.SelectedIndex = comboBoxTyp.FindString("Arztpraxis"); //wählt Arztpraxis als Voreinstellung
            comboBoxArtikel.SelectedIndex = comboBoxArtikel.FindString("der"); //setzt "der" als Artikel für das Objekt
            // Both lists start empty. landkreise is filled by buttonAddLkr_Click and
            // buttonLaden_Click; gewaehlteLkr is filled only by buttonAddLkr_Click.
            landkreise = new List<Lkr>();
            gewaehlteLkr = new List<GrenzeLkr>();
        }
        /// <summary>
        /// Set per type in buttonCollect_Click. The POIs themselves take their article from
        /// comboBoxArtikel instead.
        /// </summary>
        string artikel;
        /// <summary>
        /// Scratch value holding the district name while each Overpass URL is built.
        /// </summary>
        string lkr;

        /// <summary>
        /// Internal type name given to each accepted POI; it ends up in the category column of the
        /// CSV.
        /// </summary>
        string amenity;
        /// <summary>
        /// Prefix of generated names, in the form "prefix place". Both duplicate checks in
        /// buttonCollect_Click look for names built from it.
        /// </summary>
        string amenitybez;

        /// <summary>
        /// Outline drawn by the most recent buttonAddLkr_Click.
        /// </summary>
        GMapPolygon gmp;
        /// <summary>
        /// Scratch outline points and overlay for buttonLaden_Click; each loaded district gets a
        /// fresh overlay.
        /// </summary>
        List<PointLatLng> points;
        GMapOverlay polygons;
        /// <summary>
        /// Every boundary result found by buttonAddLkr_Click, in the order found.
        /// </summary>
        List<GrenzeLkr> gewaehlteLkr;
        /// <summary>
        /// Pairs of district name and outline. Collect looks up an outline by the text of a
        /// listViewLkr row, so the name and the row text have to be identical.
        /// </summary>
        List<Lkr> landkreise;

        /// <summary>
        /// Master list of collected objects. The list view (through SetObjects) and the markers in
        /// overlayPOI mirror it, and deletions remove an object from all three.
        /// </summary>
        List<POI> pOIs = new List<POI>();
        /// <summary>
        /// Holds the POI markers and also the outlines added by buttonAddLkr_Click.
        /// </summary>
        GMapOverlay overlayPOI = new GMapOverlay();
        List<GMapMarker> markerListe = new List<GMapMarker>();
        /// <summary>
        /// Last object clicked in the list or on the map. When no more than one row is selected,
        /// the delete, rename, coordinate, address and marker-refresh actions act on this object,
        /// not on the list view's selection.
        /// </summary>
        object selectedO;

        /// <summary>
        /// Runs once when the map control loads. It sets the tile source, the User-Agent sent with
        /// map requests, the mouse behaviour and the start view.
        /// </summary>
        private void gMap_Load(object sender, EventArgs e)
        {
            gMap.MapProvider = GMap.NET.MapProviders.OpenStreetMapProvider.Instance; //Setzt Kartenanbieter auf OpenStreetMaps
            GMap.NET.MapProviders.GMapProvider.UserAgent = "POI-Collector by norrovik"; //setzt UserAgent anhand von den Bestimmungen, siehe https://operations.osmfoundation.org/policies/nominatim/, 1. Punkt
            gMap.MapProvider = GMap.NET.MapProviders.OpenStreetMapProvider.Instance;
            gMap.ShowCenter = false; //Das rote Fadenkreuz in der Mitte der Karte wird nicht angezeigt
            gMap.DisableFocusOnMouseEnter = true; //die Karte erhält den Fokus erst durch einen Klick
            gMap.Zoom = 10; //Initialer Zoom ist 10 
            // The overlay is registered once here. Markers and outlines added to it later appear
            // without another registration.
            gMap.Overlays.Add(overlayPOI);
            PointLatLng point;
            GeoCoderStatusCode statusCode;
            // Starting position from a geocoding lookup; the map opens at zoom 10 there.
            // Without an answer the map stays where it is.
            point = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.GetPoint("Brandenburger Tor", out statusCode) ?? gMap.Position;
            gMap.Position = new PointLatLng(point.Lat, point.Lng); //setzt die initiale Position auf das Brandenburger Tor
        }

        /// <summary>
        /// Looks up the district typed in textBoxLkr and turns its boundary results into one red
        /// outline. It then registers that outline both in landkreise and as a row of listViewLkr.
        /// If no boundary is found, neither registration happens, so Collect will not query that
        /// name.
        /// </summary>
        private void buttonAddLkr_Click(object sender, EventArgs e)
        {
            Lkr lm;
            GrenzeLkr lkrhinzu = null;
            WebClient c = new WebClient(); //Abfrage bei Nominatim, um die GeoJson-Grenzen des Landkreises zu erhalten

            lm = new Lkr();

            string name = textBoxLkr.Text; 
            // The name goes into the URL exactly as typed.
            string adr = string.Format(url, name);
            // User-Agent header for this request: a fixed prefix followed by the district name.
            string userAgent = "ydrgydgydfgdfgd" + name;
            c.Headers.Add("user-agent", userAgent);
            string str;
            // A network error ends the method with a message before anything is registered.
            try
            {
                str = c.DownloadString(adr);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler bei der Abfrage: " + ex.Message, "Fehler");
                return;
            }
            // Turns the downloaded text back into bytes using the system default encoding and
            // reads those bytes as UTF-8. When the download was decoded with the default code
            // page, this restores UTF-8 characters such as umlauts in the reply.
            byte[] strbytes = Encoding.Default.GetBytes(str);
            string strutf8 = Encoding.UTF8.GetString(strbytes);
            List<GrenzeLkr> suchergebnisse = GrenzeLkr.FromJson(strutf8);

            List<PointLatLng> grenzpunkte = new List<PointLatLng>();
            // i stays 0, so for a MultiPolygon only ring [0] of Coordinates[0], the outer ring of
            // the first polygon, is read.
            int i = 0;

            // Every boundary result adds its points to the same grenzpunkte list. Two matching
            // boundaries therefore become one polygon made of both rings, labelled with the name
            // of the last one.
            foreach (var item in suchergebnisse)
            {
                if (item.Class == "boundary")
                {
                    if (item.Geojson.Type.ToString() == "MultiPolygon") //bei MultiPolygonen wird nur das erste Teilpolygon übernommen
                    {
                        gewaehlteLkr.Add(item);

                        lkrhinzu = item;

                        foreach (CoordinateCoordinate co in lkrhinzu.Geojson.Coordinates[i].AnythingArrayArray[0])
                        {
                            // GeoJSON stores each position as [longitude, latitude], so element 1
                            // is the latitude and element 0 the longitude.
                            PointLatLng pll = new PointLatLng(co.DoubleArray.ElementAt(1), co.DoubleArray.ElementAt(0));
                            grenzpunkte.Add(pll);
                        }
                    }
                    if (item.Geojson.Type.ToString() == "Polygon")
                    {
                        gewaehlteLkr.Add(item);

                        lkrhinzu = item;

                        // Coordinates[0] of a Polygon is its outer ring; any later rings are not
                        // read.
                        foreach (var co in lkrhinzu.Geojson.Coordinates[0].AnythingArrayArray)
                        {
                            PointLatLng pll = new PointLatLng(co.ElementAt(1).Double.Value, co.ElementAt(0).Double.Value);
                            grenzpunkte.Add(pll);
                        }
                    }
                }
            }
            if (lkrhinzu == null)
            {
                MessageBox.Show("Für " + name + " wurde keine Landkreisgrenze gefunden.", "Landkreis nicht gefunden");
                return;
            }
            // The polygon is labelled with the boundary's display name from Nominatim.
            gmp = new GMapPolygon(grenzpunkte, lkrhinzu.DisplayName);

            // An alpha of 10 out of 255 keeps the fill almost transparent, so the map stays
            // readable underneath.
            gmp.Fill = new SolidBrush(Color.FromArgb(10, Color.Red));
            gmp.Stroke = new Pen(Color.Red, 1);

            overlayPOI.Polygons.Add(gmp);
            lm.polygon = gmp;

            // lm.name and the new list row both take textBoxLkr.Text. That shared text is the key
            // Collect later uses to pair hits with this outline.
            lm.name = textBoxLkr.Text;
            landkreise.Add(lm);

            PointLatLng point;
            GeoCoderStatusCode statusCode;
            // Centers the map on the geocoded display name of the first search result, which need
            // not be the boundary result used for the outline.
            point = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.GetPoint(suchergebnisse[0].DisplayName.ToString(), out statusCode).Value;
            gMap.Position = new PointLatLng(point.Lat, point.Lng);

            ListViewItem item2 = new ListViewItem();
            item2.Text = textBoxLkr.Text;
            listViewLkr.Items.Add(item2);
        }

        /// <summary>
        /// Tests whether (X, Y) lies inside the polygon by adding up the signed angle each edge
        /// subtends at the point. Going round an outline that encloses the point turns through a
        /// full circle, ±2π ≈ ±6.28 radians. For a point outside, the angles cancel to about 0, so
        /// any total above 1 in absolute value counts as inside. X and Y are compared with the
        /// points' Lat and Lng, and all the arithmetic is done in float.
        /// </summary>
        public bool PointInPolygon(float X, float Y, GMapPolygon gmpa) //Winkelsummen-Verfahren
        {
            // n is the index of the last vertex, and the first term covers the closing edge from
            // it back to vertex 0. For a ring whose last point repeats the first, as GeoJSON rings
            // do, A equals C on that edge and it adds 0.
            int n = gmpa.Points.Count - 1;
            float s = GetAngle((float)gmpa.Points[n].Lat, (float)gmpa.Points[n].Lng, X, Y, (float)gmpa.Points[0].Lat, (float)gmpa.Points[0].Lng);
            // Adds the edges i → i+1, so together with the closing edge every edge is counted
            // once.
            for (int i = 0; i < n; i++)
            {
                s = s + GetAngle((float)gmpa.Points[i].Lat, (float)gmpa.Points[i].Lng, X, Y, (float)gmpa.Points[i + 1].Lat, (float)gmpa.Points[i + 1].Lng);
            }
            // Example with the square (0,0), (0,1), (1,1), (1,0): from (0.5, 0.5) each edge
            // subtends π/2, giving 2π ≈ 6.28 in total, so the point is inside. From (2, 0.5) the
            // four angles cancel to about 0, so it is outside.
            return Math.Abs(s) > 1;
        }

        /// <summary>
        /// Signed angle at B between the rays B→A and B→C, in radians within [-π, π]: Atan2 of the
        /// cross product (sine part) over the dot product (cosine part). Example: A=(1,0), B=(0,0),
        /// C=(0,1) give dot 0 and cross 1·1 − 0·0 = 1, so Atan2(1, 0) = π/2. Swapping A and C flips
        /// the sign.
        /// </summary>
        public static float GetAngle(float Ax, float Ay, float Bx, float By, float Cx, float Cy)
        {
            float dotProduct = DotProduct(Ax, Ay, Bx, By, Cx, Cy);
            float crossProductLength = CrossProductLength(Ax, Ay, Bx, By, Cx, Cy);
            double angle = Math.Atan2(crossProductLength, dotProduct);
            return (float)angle;
        }
        /// <summary>
        /// Dot product of B→A and B→C. It is positive when the angle at B is under 90°, zero at
        /// exactly 90° and negative beyond.
        /// </summary>
        private static float DotProduct(float Ax, float Ay, float Bx, float By, float Cx, float Cy)
        {
            float BAx = Ax - Bx;
            float BAy = Ay - By;
            float BCx = Cx - Bx;
            float BCy = Cy - By;
            return (BAx * BCx + BAy * BCy);
        }

        /// <summary>
        /// z component of B→A × B→C. Its sign tells on which side of B→A the point C lies, which
        /// gives GetAngle its direction.
        /// </summary>
        public static float CrossProductLength(float Ax, float Ay, float Bx, float By, float Cx, float Cy)
        {
            float BAx = Ax - Bx;
            float BAy = Ay - By;
            float BCx = Cx - Bx;
            float BCy = Cy - By;
            return (BAx * BCy - BAy * BCx);
        }


        /// <summary>
        /// Builds an Overpass query for the selected type and runs it once per district row. Each
        /// returned element becomes a POI, using its own tags where they are complete and geocoding
        /// or reverse geocoding where they are not. Elements outside their district's outline, or
        /// close to an existing entry with a similar name, are dropped; a second pass then drops
        /// generated names that lie near other entries. Results are added to pOIs rather than
        /// replacing it, so entries from earlier runs and loaded files stay and take part in the
        /// duplicate checks.
        /// </summary>
        private void buttonCollect_Click(object sender, EventArgs e)
        {
            //hier erfolgt die eigentliche Abfrage an die API, danach die Aufbereitung der erhaltenen Daten
            string search1 = "";
            // Stays empty for types that have no case below, which stops the method before any
            // request is sent.
            string search2 = "";
            string artikel2 = ""; 
            // Options from the check boxes, read once and given to every POI of this run.
            bool bma1 = false;
            bool gemAusr1 = false;
            bool extKH2 = false;
            bool autopatUebertr1 = false;
            bool objAlsAnr1 = false;
            // One Overpass result per district row, in row order.
            List<RootObjectStations> ros = new List<RootObjectStations>();

            // Maps the selected type to an OSM tag filter, the internal type name (amenity), the
            // prefix for generated names (amenitybez) and a default article. An item with no case
            // here leaves search2 empty, and the search stops with a message below.
            switch (comboBoxTyp.SelectedItem.ToString()) //nachschauen, welcher Typ derzeit gesucht werden soll
            {
                case "Arztpraxis":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22doctors%22]");
                    amenity = "Arztpraxis";
                    amenitybez = "Praxis";
                    artikel = "die";
                    break;
                case "Feuerwache / Feuerwehrgerätehaus":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22fire_station%22]");
                    amenity = "Feuerwehrgerätehaus";
                    amenitybez = "Feuerwehrhaus";
                    artikel = "das";
                    break;
                case "Pflegeheim":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22nursing_home%22]");
                    amenity = "Altenheim";
                    amenitybez = "Altenheim";
                    artikel = "das";
                    break;
                case "Altenheim":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22retirement_home%22]");
                    amenity = "Altenheim";
                    amenitybez = "Altenheim";
                    artikel = "das";
                    break;
                // Stored under the internal type Altenheim, like the Pflegeheim and Altenheim
                // cases, while generated names use Behindertenwohnheim.
                case "Soziale Einrichtungen":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22social_facility%22]");
                    amenity = "Altenheim";
                    amenitybez = "Behindertenwohnheim";
                    artikel = "das";
                    break;
                case "JVA":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22jail%22]");
                    amenity = "JVA";
                    amenitybez = "JVA";
                    artikel = "die";
                    break;
                case "Kindergarten":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22kindergarten%22]");
                    amenity = "Kindergarten";
                    amenitybez = "Kindergarten";
                    artikel = "der";
                    break;
                case "Freibad":
                    search2 = String.Format(urlpart2, "[%22leisure%22%3D%22swimming_pool%22]");
                    amenity = "Freibad";
                    amenitybez = "Freibad";
                    artikel = "das";
                    break;
                // The only type with two filters: search1 adds objects tagged sport=soccer and
                // search2 those tagged leisure=pitch. The union returns both, so pitches without a
                // soccer tag are included too.
                case "Fußballplatz":
                    search1 = String.Format(urlpart1, "[%22sport%22%3D%22soccer%22]");
                    search2 = String.Format(urlpart2, "[%22leisure%22%3D%22pitch%22]");
                    amenity = "Fußballplatz";
                    amenitybez = "Sportplatz";
                    artikel = "der";
                    break;
                // amenitybez is empty, so an unnamed school gets a space followed by the place as
                // its name, e.g. " Musterort".
                case "Schule":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22school%22]");
                    amenity = "Schule";
                    amenitybez = "";
                    artikel = "die";
                    break;
                // Stored internally as Schule. The article rule further down checks the combo box
                // text, which is Universität here, so that rule does not apply.
                case "Universität":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22university%22]");
                    amenity = "Schule";
                    amenitybez = "Universität";
                    artikel = "die";
                    break;
                case "Einkaufszentrum":
                    search2 = String.Format(urlpart2, "[%22shop%22%3D%22mall%22]");
                    amenity = "Einkaufszentrum";
                    amenitybez = "Einkaufszentrum";
                    artikel = "das";
                    break;
                case "Bahnübergang":
                    search2 = String.Format(urlpart2, "[%22railway%22%3D%22level_crossing%22]");
                    amenity = "Bahnübergang";
                    amenitybez = "Bahnübergang";
                    artikel = "der";
                    break;
                case "Bankfiliale":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22bank%22]");
                    amenity = "Bankfiliale";
                    amenitybez = "Bank";
                    artikel = "die";
                    break;
                case "Bauernhof":
                    search2 = String.Format(urlpart2, "[%22landuse%22%3D%22farmyard%22]");
                    amenity = "Bauernhof";
                    amenitybez = "Bauernhof";
                    artikel = "der";
                    break;
                case "Begräbnisstätte (Groß)":
                    search2 = String.Format(urlpart2, "[%22landuse%22%3D%22cemetery%22]");
                    amenity = "Begräbnisstätte";
                    amenitybez = "Friedhof";
                    artikel = "der";
                    break;
                case "Begräbnisstätte (Klein)":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22grave_yard%22]");
                    amenity = "Begräbnisstätte";
                    amenitybez = "Friedhof";
                    artikel = "der";
                    break;
                case "Blutbank":
                    search2 = String.Format(urlpart2, "[%22healthcare%22%3D%22blood_bank%22]");
                    amenity = "Blutbank";
                    amenitybez = "Blutbank";
                    artikel = "die";
                    break;
                case "DiskothekClubhaus":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22nightclub%22]");
                    amenity = "DiskothekClubhaus";
                    amenitybez = "Diskothek";
                    artikel = "die";
                    break;
                case "Fernverkehrsbahnhof":
                    search2 = String.Format(urlpart2, "[%22building%22%3D%22train_station%22]");
                    amenity = "Fernverkehrsbahnhof";
                    amenitybez = "Bahnhof";
                    artikel = "der";
                    break;
                case "Polizeiwache":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22police%22]");
                    amenity = "Polizeiwache";
                    amenitybez = "Polizeiwache";
                    artikel = "die";
                    break;
                case "GroßesUnternehmenFirmaIndustrie":
                    search2 = String.Format(urlpart2, "[%22landuse%22%3D%22industrial%22]");
                    amenity = "GroßesUnternehmenFirmaIndustrie";
                    amenitybez = "Firma";
                    artikel = "die";
                    break;
                case "Tankstelle":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22fuel%22]");
                    amenity = "Tankstelle";
                    amenitybez = "Tankstelle";
                    artikel = "die";
                    break;
                case "Krankenhaus":
                    search2 = String.Format(urlpart2, "[%22amenity%22%3D%22hospital%22]");
                    amenity = "Krankenhaus";
                    amenitybez = "Krankenhaus";
                    artikel = "das";
                    break;
            }

            // Types listed in comboBoxTyp that have no case above, such as Rettungswache,
            // SportarenaStadion or Strassentunnel, end here.
            if (search2 == "")
            {
                MessageBox.Show("Für " + comboBoxTyp.Text + " ist keine Suche hinterlegt.", "Keine Suche");
                return;
            }

            // This chosen article, not the per-type default in the field artikel, is what each new
            // POI receives. Only the Schule rule below overrides it.
            switch (comboBoxArtikel.SelectedItem.ToString()) //das ausgewählte Genus eintragen
            {
                case "der":
                    artikel2 = "der";
                    break;
                case "die":
                    artikel2 = "die";
                    break;
                case "das":
                    artikel2 = "das";
                    break;
            }

            if (checkBoxBMA.Checked) { bma1 = true; }
            if (checkBoxGemAusr.Checked) { gemAusr1 = true; }
            if (checkExtKH.Checked) { extKH2 = true; }
            if (checkBoxAutoPatUebertr.Checked) { autopatUebertr1 = true; }
            if (checkBoxObjAlsAnr.Checked) { objAlsAnr1 = true; }
            else { objAlsAnr1 = false; }

            // The rows of listViewLkr, not the entries of landkreise, decide which districts are
            // queried. Every row is queried with the same filters.
            foreach (ListViewItem lvi in listViewLkr.Items) //in der ListView stehen die Landkreise, die wir abfragen wollen
            {
                string url = searchurl;
                lkr = lvi.Text;
                // Only hyphens are encoded, e.g. A-B becomes A%2DB; all other characters go into
                // the URL unchanged.
                lkr = lkr.Replace("-", "%2D"); //Bindestriche im Landkreisnamen werden kodiert
                // {0} takes the area name, {1} the optional second filter and {2} the main filter.
                url = String.Format(url, lkr, search1, search2); //die URL des Landkreises wird zusammengesetzt
                // One result per district, in the same order as the list view. The counter below
                // relies on this order to pair each result with its district name, so a failed
                // request stops the remaining districts and says so.
                try
                {
                    ros.Add(FindStations.read(url)); //Die erhaltenen Daten nach Landkreis abspeichern, 1 Landkreis = 1 Eintrag in ros
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Fehler bei der Abfrage: " + ex.Message, "Fehler");
                    break;
                }
            }


            // lkrzaehler pairs each result in ros with its list row. opendataid numbers the POIs
            // accepted in this run from 0 upwards, and poizaehler counts them.
            int lkrzaehler;
            int poizaehler;
            int opendataid;
            lkrzaehler = 0;
            poizaehler = 0;
            opendataid = 0;
            foreach (var item in ros)
            {
                // Indexing the rows by counter works because ros was filled in row order. If a
                // request failed and the loop stopped, the later rows simply get no result.
                ListViewItem z = listViewLkr.Items[lkrzaehler];

                string lkrName = z.Text;

                foreach (var element in item.elements)
                {
                    bool passt = false;
                    POI neuerpoi = new POI();

                    // Elements without tags, such as the bare way nodes the query prints last, are
                    // skipped: passt stays false and nothing is added.
                    if (element.tags != null)
                    {
                        neuerpoi.id = opendataid;
                        neuerpoi.lkr = lkrName;

                        // The district name is stored on the tags so that the geocoding queries
                        // below can append it to narrow the search.
                        element.tags.addrlkr = lkrName;

                        // The element has its own position. Elements whose lat and lon are both 0
                        // take the else branch and need a position from geocoding or from their
                        // first node.
                        if (element.lat != 0 && element.lon != 0)
                        {
                            // City and street are both tagged, so every field comes from the tags
                            // and no lookup is needed.
                            if ((element.tags.addrcity != null && element.tags.addrstreet != null))
                            {
                                neuerpoi.name = element.tags.name;
                                neuerpoi.lat = element.lat;
                                neuerpoi.lon = element.lon;
                                neuerpoi.ort = element.tags.addrcity;
                                neuerpoi.adresse = element.tags.addrstreet;
                                neuerpoi.plz = element.tags.addrpostcode;
                                neuerpoi.hausnr = element.tags.addrhousenumber;
                                neuerpoi.artikel = artikel2;
                                neuerpoi.bma = bma1;
                                neuerpoi.teilort = element.tags.addrsuburb;
                                neuerpoi.kopie = false;
                                neuerpoi.autompatuebertr = autopatUebertr1;
                                neuerpoi.externeskh = extKH2;
                                neuerpoi.gemeinsamausr = gemAusr1;
                                neuerpoi.objalsanrufer = objAlsAnr1;
                                passt = true;
                            }
                            else
                            {
                                // The position is known but the address is incomplete, so the
                                // address fields are filled by reverse geocoding that position.
                                neuerpoi.name = element.tags.name;
                                neuerpoi.lat = element.lat;
                                neuerpoi.lon = element.lon;
                                try
                                {
                                    // Rounds to 4 decimals (about 11 m) for the lookup only. It
                                    // formats with N4 and parses back under the same current
                                    // culture, so 52.516275 becomes 52.5163. neuerpoi keeps the
                                    // unrounded values.
                                    double lat = Convert.ToDouble(neuerpoi.lat.ToString("N4"));
                                    double lon = Convert.ToDouble(neuerpoi.lon.ToString("N4"));
                                    GeoCoderStatusCode placemarkstatuscode;
                                    // If no placemark comes back, Value throws and the empty catch
                                    // swallows it. passt then stays false and the element is
                                    // dropped; the same pattern guards every lookup below.
                                    Nullable<Placemark> placemark = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.GetPlacemark(new PointLatLng(lat, lon), out placemarkstatuscode);

                                    neuerpoi.adresse = placemark.Value.ThoroughfareName;
                                    neuerpoi.plz = placemark.Value.PostalCodeNumber;
                                    neuerpoi.ort = placemark.Value.LocalityName;
                                    neuerpoi.hausnr = placemark.Value.HouseNo;
                                    neuerpoi.artikel = artikel2;
                                    neuerpoi.bma = bma1;
                                    // Here teilort comes from the suburb tag, while the name-based
                                    // branches below take it from the placemark's Neighborhood.
                                    neuerpoi.teilort = element.tags.addrsuburb;
                                    neuerpoi.gemeinsamausr = gemAusr1;
                                    neuerpoi.externeskh = extKH2;
                                    neuerpoi.autompatuebertr = autopatUebertr1;
                                    neuerpoi.objalsanrufer = objAlsAnr1;
                                    passt = true;
                                }
                                catch
                                {

                                }
                            }
                        }
                        else
                        {
                            GeoCoderStatusCode statusCode;
                            PointLatLng? point;


                            // No position but a full address: the text "street number, postcode
                            // city" is geocoded to get one, and the address fields themselves come
                            // from the tags.
                            if ((element.tags.addrcity != null && element.tags.addrstreet != null))
                            {
                                try
                                {

                                    point = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.GetPoint(element.tags.addrstreet + " " + element.tags.addrhousenumber + ", " + element.tags.addrpostcode + " " + element.tags.addrcity, out statusCode);
                                    neuerpoi.name = element.tags.name;
                                    neuerpoi.lat = point.Value.Lat;
                                    neuerpoi.lon = point.Value.Lng;
                                    neuerpoi.ort = element.tags.addrcity;
                                    neuerpoi.adresse = element.tags.addrstreet;
                                    neuerpoi.plz = element.tags.addrpostcode;
                                    neuerpoi.hausnr = element.tags.addrhousenumber;
                                    neuerpoi.artikel = artikel2;
                                    neuerpoi.bma = bma1;
                                    neuerpoi.teilort = element.tags.addrsuburb;
                                    neuerpoi.gemeinsamausr = gemAusr1;
                                    neuerpoi.externeskh = extKH2;
                                    neuerpoi.autompatuebertr = autopatUebertr1;
                                    neuerpoi.objalsanrufer = objAlsAnr1;
                                    passt = true;
                                }
                                catch
                                {

                                }
                            }
                            else
                            {
                                if (element.tags.name != null && element.tags.name != "" && element.tags.addrcity == null && element.tags.addrstreet == null) //wenn ein Name vorhanden ist, aber sonst nichts, dann prüfen, wo sich etwas mit dem Namen + Landkreis befindet
                                {
                                    try
                                    {
                                        Nullable<PointLatLng> point3 = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.GetPoint(element.tags.name + " " + element.tags.addrlkr, out statusCode);
                                        neuerpoi.name = element.tags.name;
                                        neuerpoi.lat = point3.Value.Lat;
                                        neuerpoi.lon = point3.Value.Lng;

                                        // The element has no address of its own, so the address
                                        // fields come from reverse geocoding the point just found.
                                        Nullable<Placemark> placemark = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.GetPlacemark(new PointLatLng(neuerpoi.lat, neuerpoi.lon), out statusCode);

                                        neuerpoi.adresse = placemark.Value.ThoroughfareName;
                                        neuerpoi.plz = placemark.Value.PostalCodeNumber;
                                        neuerpoi.ort = placemark.Value.LocalityName;
                                        neuerpoi.hausnr = placemark.Value.HouseNo;
                                        neuerpoi.artikel = artikel2;
                                        neuerpoi.bma = bma1;
                                        neuerpoi.teilort = placemark.Value.Neighborhood;
                                        neuerpoi.gemeinsamausr = gemAusr1;
                                        neuerpoi.externeskh = extKH2;
                                        neuerpoi.autompatuebertr = autopatUebertr1;
                                        neuerpoi.objalsanrufer = objAlsAnr1;
                                        passt = true;
                                    }
                                    catch
                                    {

                                    }

                                }
                                // Name and city but no street: the city goes into the search text
                                // between the name and the district. The next branch does the same
                                // with the street when only the street is known. These branches
                                // differ only in which of city and street are null, so at most one
                                // of them runs.
                                if (element.tags.name != null && element.tags.name != "" && element.tags.addrcity != null && element.tags.addrstreet == null)
                                {
                                    try
                                    {
                                        Nullable<PointLatLng> point3 = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.GetPoint(element.tags.name + " " + element.tags.addrcity + " " + element.tags.addrlkr, out statusCode);
                                        neuerpoi.name = element.tags.name;
                                        neuerpoi.lat = point3.Value.Lat;
                                        neuerpoi.lon = point3.Value.Lng;

                                        Nullable<Placemark> placemark = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.GetPlacemark(new PointLatLng(neuerpoi.lat, neuerpoi.lon), out statusCode);

                                        neuerpoi.adresse = placemark.Value.ThoroughfareName;
                                        neuerpoi.plz = placemark.Value.PostalCodeNumber;
                                        neuerpoi.ort = placemark.Value.LocalityName;
                                        neuerpoi.hausnr = placemark.Value.HouseNo;
                                        neuerpoi.artikel = artikel2;
                                        neuerpoi.bma = bma1;
                                        neuerpoi.teilort = placemark.Value.Neighborhood;
                                        neuerpoi.gemeinsamausr = gemAusr1;
                                        neuerpoi.externeskh = extKH2;
                                        neuerpoi.autompatuebertr = autopatUebertr1;
                                        neuerpoi.objalsanrufer = objAlsAnr1;
                                        passt = true;
                                    }
                                    catch
                                    {

                                    }

                                }
                                if (element.tags.name != null && element.tags.name != "" && element.tags.addrcity == null && element.tags.addrstreet != null)
                                {
                                    try
                                    {
                                        Nullable<PointLatLng> point3 = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.GetPoint(element.tags.name + " " + element.tags.addrstreet + " " + element.tags.addrlkr, out statusCode);
                                        neuerpoi.name = element.tags.name;
                                        neuerpoi.lat = point3.Value.Lat;
                                        neuerpoi.lon = point3.Value.Lng;

                                        Nullable<Placemark> placemark = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.GetPlacemark(new PointLatLng(neuerpoi.lat, neuerpoi.lon), out statusCode);

                                        neuerpoi.adresse = placemark.Value.ThoroughfareName;
                                        neuerpoi.plz = placemark.Value.PostalCodeNumber;
                                        neuerpoi.ort = placemark.Value.LocalityName;
                                        neuerpoi.hausnr = placemark.Value.HouseNo;
                                        neuerpoi.artikel = artikel2;
                                        neuerpoi.bma = bma1;
                                        neuerpoi.teilort = placemark.Value.Neighborhood;
                                        neuerpoi.gemeinsamausr = gemAusr1;
                                        neuerpoi.externeskh = extKH2;
                                        neuerpoi.autompatuebertr = autopatUebertr1;
                                        neuerpoi.objalsanrufer = objAlsAnr1;
                                        passt = true;
                                    }
                                    catch
                                    {

                                    }

                                }

                                // Nothing to search by: no name, no address, no position. Only a
                                // way or relation that lists nodes can still be placed, through
                                // its first node. An element whose name is empty and that lacks
                                // city or street matches none of these branches and is dropped.
                                if (element.tags.name == null && element.tags.addrcity == null && element.tags.addrstreet == null && element.lat == 0 && element.lon == 0)
                                {
                                    if (element.nodes != null)
                                    {
                                        if (element.nodes.Count > 0 && element.nodes != null && element.lat == 0 && element.lon == 0) //ohne Namen und Adresse: Koordinaten über den ersten Knoten ermitteln
                                        {
                                            neuerpoi.id = opendataid;
                                            neuerpoi.lkr = lkrName;

                                            // element.nodes holds node ids, and the first one
                                            // stands in for the object's position.
                                            string urlsuchnode = Convert.ToString(element.nodes.ElementAt(0));
                                            // Node request to the OpenStreetMap API 0.6. The XML
                                            // reply's node element carries lat and lon attributes.
                                            string adrnode = "https://api.openstreetmap.org/api/0.6/node/{0}";

                                            WebClient a = new WebClient();

                                            a.Headers.Add("User-Agent", "LST-Mod-Creater");

                                            // A failed request leaves strnode empty; the parse
                                            // below then fails and drops the element.
                                            string strnode = "";
                                            try
                                            {
                                                strnode = a.DownloadString(string.Format(adrnode, urlsuchnode));
                                            }
                                            catch
                                            {
                                            }
                                            a.Dispose();

                                            string lat;
                                            string lon;

                                            lat = "";
                                            lon = "";

                                            int lati;
                                            int loni;

                                            lati = 0;
                                            loni = 0;

                                            // If the reply does not contain both words, lat and
                                            // lon stay empty and the conversion below fails.
                                            if (strnode.Contains("lat") && strnode.Contains("lon"))
                                            {
                                                // +5 skips the `lat="` prefix; the value runs up to
                                                // the closing quote, whatever its number of digits.
                                                lati = strnode.IndexOf("lat", 0);
                                                // Example: for the text lat="52.5" with lati = 0,
                                                // the value starts at 5 and the next quote is at 9.
                                                // The length 9 − 0 − 5 = 4 gives 52.5.
                                                lat = strnode.Substring(lati + 5, strnode.IndexOf('"', lati + 5) - lati - 5);

                                                loni = strnode.IndexOf("lon", 0);
                                                lon = strnode.Substring(loni + 5, strnode.IndexOf('"', loni + 5) - loni - 5);
                                            }

                                            try
                                            {
                                                // Invariant culture is used because the API writes a
                                                // dot as decimal separator, whatever the local
                                                // settings.
                                                neuerpoi.lat = Convert.ToDouble(lat, System.Globalization.CultureInfo.InvariantCulture);
                                                neuerpoi.lon = Convert.ToDouble(lon, System.Globalization.CultureInfo.InvariantCulture);

                                                GeoCoderStatusCode placemarkstatuscode;
                                                Nullable<Placemark> placemark = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.GetPlacemark(new PointLatLng(neuerpoi.lat, neuerpoi.lon), out placemarkstatuscode);

                                                neuerpoi.adresse = placemark.Value.ThoroughfareName;
                                                neuerpoi.plz = placemark.Value.PostalCodeNumber;
                                                neuerpoi.ort = placemark.Value.LocalityName;
                                                neuerpoi.hausnr = placemark.Value.HouseNo;
                                                neuerpoi.artikel = artikel2;
                                                neuerpoi.bma = bma1;
                                                neuerpoi.teilort = placemark.Value.Neighborhood;
                                                neuerpoi.gemeinsamausr = gemAusr1;
                                                neuerpoi.externeskh = extKH2;
                                                neuerpoi.autompatuebertr = autopatUebertr1;
                                                neuerpoi.objalsanrufer = objAlsAnr1;

                                                neuerpoi.name = amenity + " " + neuerpoi.ort;

                                                passt = true;
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Holds the combo box text for now, so that the Schule check below sees
                        // the selected entry. It is replaced by the internal type once the POI is
                        // accepted.
                        neuerpoi.amenity = comboBoxTyp.Text;

                        // Elements without a name tag get a generated name, amenitybez plus place;
                        // e.g. Feuerwehrhaus and place X give "Feuerwehrhaus X". Otherwise the tag
                        // name replaces any name set above.
                        if (element.tags.name == null) //Standardname erstellen
                        {
                            neuerpoi.name = amenitybez + " " + neuerpoi.ort;
                        }
                        else
                        {
                            neuerpoi.name = element.tags.name;
                        }

                        // Applies only to the list entry Schule, and the order matters. Gymnasium
                        // sets das first, then Schule or Universität sets die, so a name
                        // containing both words ends with die.
                        if (neuerpoi.amenity == "Schule")
                        {
                            if (neuerpoi.name.Contains("Gymnasium")) //steht Gymnasium im Namen, wird der Artikel "das" gewählt
                            {
                                neuerpoi.artikel = "das";
                            }

                            if (neuerpoi.name.Contains("Schule") || neuerpoi.name.Contains("schule") || neuerpoi.name.Contains("Universität") || neuerpoi.name.Contains("universität")) //stehen diese Begriffe im Namen, wird der Artikel "die" gewählt
                            {
                                neuerpoi.artikel = "die";
                            }
                        }
                    }

                    if (passt)
                    {
                        // Finds the outline registered under this row's text. If several entries
                        // share the name, the last one wins.
                        Lkr foundit = null;
                        foreach (var land in landkreise)
                        {
                            if (land.name == neuerpoi.lkr)
                            {
                                foundit = land;
                            }
                        }
                        // Latitude goes in as X and longitude as Y, matching how PointInPolygon
                        // reads the outline's Lat and Lng. Hits outside the outline are dropped
                        // without a message.
                        if (PointInPolygon((float)neuerpoi.lat, (float)neuerpoi.lon, foundit.polygon))
                        {
                            bool doppelt = false; //Objekte können doppelt auftauchen, deswegen Prüfung
                            foreach (POI poi in pOIs)
                            {
                                // Each new hit is compared with every entry in pOIs. That includes
                                // earlier runs, loaded files and objects taken over from the
                                // second window.
                                double distanz = distance(poi.lat, poi.lon, neuerpoi.lat, neuerpoi.lon, 'K');
                                // An exactly equal position counts as a duplicate whatever the
                                // names are.
                                if (distanz == 0)
                                {
                                    doppelt = true;
                                }
                                // Within 50 m, a name that contains the other one counts as a
                                // duplicate in either direction; e.g. Grundschule and Grundschule
                                // Nord 30 m apart.
                                if (distanz <= 0.05 && poi.name.Contains(neuerpoi.name) && doppelt == false)
                                {
                                    doppelt = true;
                                }
                                if (distanz <= 0.05 && neuerpoi.name.Contains(poi.name) && doppelt == false)
                                {
                                    doppelt = true;
                                }
                                // Generated names are built from amenitybez, so that is the
                                // prefix looked for.
                                if (distanz <= 0.2 && poi.name.Contains(amenitybez + " " + poi.ort) && doppelt == false)
                                {
                                    doppelt = true;
                                }
                            }
                            // opendataid and the count rise only for accepted objects, so the ids
                            // of one run have no gaps.
                            if (doppelt == false)
                            {
                                pOIs.Add(neuerpoi);
                                // Set after adding. Because the list holds a reference to this
                                // same object, the entry shows the internal type from here on.
                                neuerpoi.amenity = amenity;
                                opendataid++;
                                poizaehler++;
                            }
                        }
                    }
                }
                lkrzaehler++;
            }

            // Second pass: an entry whose name is the generated "type + place" name is dropped if
            // any other entry not dropped yet lies within 100 m. The assumption is that a named
            // object from OSM covers the same place; of two generated ones the later one stays.
            foreach (POI poi in pOIs)
            {
                // Compares with the current amenitybez, so generated names from a run of another
                // type are left alone.
                if (poi.name == amenitybez + " " + poi.ort)
                {
                    foreach (POI poi2 in pOIs)
                    {
                        if (!(poi2 == poi) && poi2.kopie == false)
                        {
                            double dist = distance(poi2.lat, poi2.lon, poi.lat, poi.lon, 'K');
                            if (dist <= 0.1)
                            {
                                poi.kopie = true;
                            }
                        }
                    }
                }
            }

            // Builds the list of kept entries and makes it the new pOIs; the list view is pointed
            // at it below.
            List<POI> list = new List<POI>();
            foreach (POI poi in pOIs)
            {
                if (poi.kopie == false)
                {
                    list.Add(poi);
                }
            }
            pOIs.Clear();
            pOIs = list;
            // The count covers the whole list, not only this run's additions.
            MessageBox.Show("Es wurden " + pOIs.Count + " POIs gefunden.", "Anzahl gefundener Objekte");

            oLV.SetObjects(pOIs); //aktualisiert, wenn neue Inhalte (Objekte) in pOIs aufgenommen werden
            setMarker(); //siehe nächste Funktion
        }

        /// <summary>
        /// Makes sure every entry in pOIs has a marker and that the marker sits in overlayPOI.
        /// Calling it repeatedly adds no marker twice.
        /// </summary>
        private void setMarker()
        {
            //Marker auf der Karte platzieren

            foreach (POI poi in pOIs)
            {
                if (poi.returnMarker() == null) //ist noch kein Marker vorhanden, wird einer gesetzt
                {
                    poi.setzeMarker();
                    overlayPOI.Markers.Add(poi.returnMarker());
                }
                else
                {
                    if (!overlayPOI.Markers.Contains(poi.returnMarker())) //ist der Marker noch nicht im Overlay enthalten, wird er hinzugefügt
                    {
                        overlayPOI.Markers.Add(poi.returnMarker());
                    }
                }
            }
        }

        private void oLV_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode) //wenn Löschen gedrückt wird, dann...
            {
                // With a single selection, the entry last clicked in the list or on the map
                // (selectedO) is deleted, not oLV's selection; before any click, nothing.
                if (oLV.SelectedObjects.Count > 1) //wenn in der OLV mehrere Objecte aktiv markiert wurden
                {
                    // Each selected object leaves the list view, the overlay and pOIs together,
                    // which keeps the three in step.
                    foreach (POI poi in oLV.SelectedObjects) //löschen: Marker, OLV-Objekt und Einträge in pOIs
                    {
                        oLV.RemoveObject(poi);
                        overlayPOI.Markers.Remove(poi.returnMarker());
                        pOIs.Remove(poi);
                    }
                }
                else if (selectedO != null)
                {
                    POI poip = (POI)selectedO; //wenn nur ein Objekt markiert ist, dann löschen: Marker, OLV-Objekt und Einträge in pOIs
                    oLV.RemoveObject(selectedO);
                    overlayPOI.Markers.Remove(poip.returnMarker());
                    pOIs.Remove(poip);
                }
            }
        }

        /// <summary>
        /// Maps a clicked marker back to its POI by reference. If no entry owns the marker,
        /// selectedO becomes null.
        /// </summary>
        private void gMap_OnMarkerClick(GMapMarker item, MouseEventArgs e)
        {
            POI point = null;
            foreach (POI poi in pOIs) //zum angeklickten Marker das Objekt in der OLV fokussieren
            {
                if (poi.returnMarker() == item)
                {
                    point = poi;
                }
            }
            selectedO = point;
            oLV.FocusedObject = selectedO; 
        }

        /// <summary>
        /// Does the same lookup and focus as a single click.
        /// </summary>
        private void gMap_OnMarkerDoubleClick(GMapMarker item, MouseEventArgs e)
        {
            POI point = null;
            foreach (POI poi in pOIs)
            {
                if (poi.returnMarker() == item)
                {
                    point = poi;
                }
            }
            selectedO = point;
            oLV.FocusedObject = selectedO;
        }

        private void oLV_MouseClick(object sender, MouseEventArgs e)
        {
            //Karte auf das gewählte Objekt zentrieren
            try
            {
                if (oLV.SelectedObject != null)
                {
                    // Also makes this row selectedO, which the rename, delete and coordinate
                    // actions use when no more than one row is selected.
                    POI selO = (POI)oLV.SelectedObject;
                    gMap.Position = new PointLatLng(selO.lat, selO.lon);
                    // Zoom 16 shows the streets around the object.
                    gMap.Zoom = 16;
                    selectedO = selO;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the place and/or the street to names, before or after them depending on the radio
        /// buttons. With several rows selected it changes the selection; otherwise it changes
        /// selectedO.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (oLV.SelectedObjects.Count > 1)
            {
                foreach (POI poi in oLV.SelectedObjects)
                {
                    if (radioButtonDavor.Checked == true)
                    {
                        // Ort is applied before Straße. With both boxes checked, Davor therefore
                        // gives "street place name" and Danach gives "name place street".
                        if (checkBoxOrt.Checked == true)
                        {
                            poi.name = poi.ort + " " + poi.name;
                        }
                        if (checkBoxStraße.Checked == true)
                        {
                            poi.name = poi.adresse + " " + poi.name;
                        }
                    }
                    if (radioButtonDanach.Checked == true)
                    {
                        if (checkBoxOrt.Checked == true)
                        {
                            poi.name = poi.name + " " + poi.ort;
                        }
                        if (checkBoxStraße.Checked == true)
                        {
                            poi.name = poi.name + " " + poi.adresse;
                        }
                    }
                }
            }
            else 
            {
                POI poi = (POI)selectedO;
                if (radioButtonDavor.Checked == true)
                {
                    if (checkBoxOrt.Checked == true)
                    {
                        poi.name = poi.ort + " " + poi.name;
                    }
                    if (checkBoxStraße.Checked == true)
                    {
                        poi.name = poi.adresse + " " + poi.name;
                    }
                }
                if (radioButtonDanach.Checked == true)
                {
                    if (checkBoxOrt.Checked == true)
                    {
                        poi.name = poi.name + " " + poi.ort;
                    }
                    if (checkBoxStraße.Checked == true)
                    {
                        poi.name = poi.name + " " + poi.adresse;
                    }
                }

            }
            // The names were changed inside the objects, so the list view is redrawn to show them.
            refreshOLV();
        }

        private void refreshOLV()
        {
            oLV.Refresh();
        }

        /// <summary>
        /// Puts the text of textBoxKuerzel and a space before each name, e.g. "A" and "Wache" give
        /// "A Wache".
        /// </summary>
        private void buttonKuerzel_Click(object sender, EventArgs e)
        {
            if (oLV.SelectedObjects.Count > 1)
            {
                foreach (POI poi in oLV.SelectedObjects)
                {
                    poi.name = textBoxKuerzel.Text + " " + poi.name;
                }
            }
            else
            {
                POI poi = (POI)selectedO;
                poi.name = textBoxKuerzel.Text + " " + poi.name;
            }
        }

        /// <summary>
        /// Empties names. The CSV export then refuses to write until every name has been set again.
        /// </summary>
        private void buttonDeleteNames_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Works like buttonKuerzel_Click but appends a space and the text after the name.
        /// </summary>
        private void buttonKuerzelNach_Click(object sender, EventArgs e)
        {
            if (oLV.SelectedObjects.Count > 1)
            {
                foreach (POI poi in oLV.SelectedObjects)
                {
                    poi.name = poi.name + " " + textBoxKuerzel.Text;
                }
            }
            else
            {
                POI poi = (POI)selectedO; 
                poi.name = poi.name + " " + textBoxKuerzel.Text;
            }
        }

        /// <summary>
        /// Writes all entries to poi.csv in the chosen folder, one line each, but only after
        /// checking that every entry has a name and both coordinates. A coordinate of exactly 0
        /// counts as missing. Unlike the XML save, an existing file is overwritten without asking.
        /// </summary>
        private void button1_Click_3(object sender, EventArgs e)
        {
            bool namecheck = true;
            bool coordcheck = true;

            // Both flags cover all entries: a single missing value anywhere blocks the whole
            // export.
            foreach (POI poi in pOIs) //prüfen, ob Felder fehlen
            {
                if (poi.name != null && poi.name != "")
                {

                }
                else
                {
                    namecheck = false;
                }

                if (poi.lat != 0)
                {
                    if (poi.lon != 0)
                    {

                    }
                    else
                    {
                        coordcheck = false;
                    }
                }
                else
                {
                    coordcheck = false;
                }
            }

            // Both messages can appear one after the other, and neither case writes a file.
            if (namecheck == false)
            {
                string message = "Es gibt POIs, deren Namen fehlen!";
                string title = "Fehlende Namen";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, button);
                if (result == DialogResult.OK)
                {
                }
            }

            if (coordcheck == false)
            {
                string message = "Es gibt POIs, deren Koordinaten unvollständig sind!";
                string title = "Fehlende Koordinaten";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, button);
                if (result == DialogResult.OK)
                {
                }
            }


            if (namecheck == true && coordcheck == true)
            {
                try
                {
                    string content = "";
                    string type = null;
                    foreach (POI poi in pOIs) //pro Durchlauf wird ein Eintrag in der CSV-Datei erstellt
                    {
                        type = poi.amenity;
                        string bma;
                        if (poi.bma == true)
                        {
                            bma = "true";
                        }
                        else
                        {
                            bma = "false";
                        }

                        // 15 fields separated by semicolons: the name twice, the type, BMA as
                        // lower-case true/false, the article, Objekt als Anrufer, latitude and
                        // longitude, a fixed 0, the house number, the three remaining flags, the
                        // street and the postcode. Coordinates have six decimals and a dot, so
                        // 52.5 becomes 52.500000. The flags other than BMA are written by
                        // bool.ToString as True or False.
                        content = content + poi.name + ";" + poi.name + ";" + poi.amenity + ";" + bma + ";" + poi.artikel + ";" + poi.objalsanrufer.ToString() + ";" + poi.lat.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture) + ";" + poi.lon.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture) + ";0" + ";" + poi.hausnr + ";" + poi.gemeinsamausr + ";" + poi.externeskh + ";" + poi.autompatuebertr + ";" + poi.adresse + ";" + poi.plz + "@";

                        // Each record ends with @, which is turned into the system line break.
                        content = content.Replace("@", Environment.NewLine);
                    }
                    System.IO.File.WriteAllText(textBoxSpeicherort.Text + "\\" + "poi.csv", content);
                }
                catch
                {
                    string message = "Fehler in der Datei-Erstellung";
                    string title = "Fehler";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, button);
                    if (result == DialogResult.OK)
                    {
                        // Pressing OK on the error message closes the whole form.
                        Close();
                    }
                }
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDavor.Checked == true) //wenn Davor ausgewählt wird, soll "Danach" nicht möglich sein, umgedreht gilt das gleiche. 
            {
                radioButtonDanach.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of radioButton1_CheckedChanged for Danach.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDanach.Checked == true)
            {
                radioButtonDavor.Checked = false;
            }
        }

        /// <summary>
        /// The name button stays enabled only while at least one of Ort and Straße is checked; the
        /// designer starts it disabled.
        /// </summary>
        private void checkBoxOrt_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOrt.Checked == false && checkBoxStraße.Checked == false) //ist weder Ort noch Straße gewählt, wird der Button deaktiviert
            {
                buttonNameOrtschaft.Enabled = false;
            }
            else
            {
                buttonNameOrtschaft.Enabled = true;
            }
        }

        private void checkBoxStraße_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOrt.Checked == false && checkBoxStraße.Checked == false)
            {
                buttonNameOrtschaft.Enabled = false;
            }
            else
            {
                buttonNameOrtschaft.Enabled = true;
            }
        }

        /// <summary>
        /// True while the next left double-click on the map moves selectedO to the clicked
        /// position.
        /// </summary>
        bool koordinatensetzen = false;

        /// <summary>
        /// Each call flips the mode and shows or hides the hint label with it.
        /// gMap_MouseDoubleClick calls it again after one move, so the mode lasts for a single
        /// placement.
        /// </summary>
        void koordinatenSetzen()
        {
                koordinatensetzen = !koordinatensetzen; //schaltet den Modus zum Setzen der Koordinaten ein und aus
            if (koordinatensetzen==true)
            {
                labelDoppelklick.Visible = true;
            }
            else
            {
                labelDoppelklick.Visible = false;
            }
        }

        /// <summary>
        /// Refreshes the marker of selectedO after a cell edit. oLV_MouseClick sets selectedO to
        /// the clicked row, and cell editing is started by double-clicking a row (see
        /// CellEditActivation).
        /// </summary>
        private void oLV_CellEditFinished(object sender, BrightIdeasSoftware.CellEditEventArgs e)
        {
            POI p = (POI)selectedO;
            p.aktualisiereMarker();
        }

        /// <summary>
        /// The Koord button switches coordinate mode on or off.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            koordinatenSetzen();

        }

        /// <summary>
        /// In coordinate mode, a left double-click turns the clicked pixel into a map position,
        /// writes it into selectedO, moves its marker and ends the mode. The list focus and
        /// selection are set back to selectedO on every double-click, whether the mode is on or
        /// not.
        /// </summary>
        private void gMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            double lat = 0;
            double lon = 0;

            if (koordinatensetzen && e.Button == MouseButtons.Left)
            {
                lat = gMap.FromLocalToLatLng(e.X, e.Y).Lat;
                lon = gMap.FromLocalToLatLng(e.X, e.Y).Lng;
                POI p = (POI)selectedO;
                p.lat = lat;
                p.lon = lon;
                p.aktualisiereMarker();
                koordinatenSetzen();
            }
            oLV.FocusedObject = selectedO;
            oLV.SelectedObject = selectedO;
        }

        /// <summary>
        /// Great-circle distance by the spherical law of cosines. The central angle in degrees
        /// times 60 gives nautical miles, and times 1.1515 statute miles. Unit K converts to
        /// kilometres (×1.609344), N to nautical miles (×0.8684), and any other char leaves statute
        /// miles. Example: points 0.01° of latitude apart give 0.01 × 60 × 1.1515 × 1.609344 ≈ 1.11
        /// km. buttonCollect_Click always passes K, so its thresholds 0.05, 0.1 and 0.2 are
        /// kilometres.
        /// </summary>
        double distance(double lat1, double lon1, double lat2, double lon2, char unit)
        {
            // Identical points return 0 directly. The duplicate check relies on an exact 0 here.
            if ((lat1 == lat2) && (lon1 == lon2))
            {
                return 0;
            }
            else
            {
                double theta = lon1 - lon2;
                double dist = Math.Sin(deg2rad(lat1)) * Math.Sin(deg2rad(lat2)) + Math.Cos(deg2rad(lat1)) * Math.Cos(deg2rad(lat2)) * Math.Cos(deg2rad(theta));
                // Rounding can push the cosine of nearly identical points slightly above 1, and
                // Acos of that would yield NaN, so it is capped at 1.
                dist = Math.Acos(Math.Min(dist, 1));
                dist = rad2deg(dist);
                dist = dist * 60 * 1.1515;
                if (unit == 'K')
                {
                    dist = dist * 1.609344;
                }
                else if (unit == 'N')
                {
                    dist = dist * 0.8684;
                }
                return dist;
            }
        }

        /// <summary>
        /// Degrees to radians, e.g. 180 gives π; Math.Sin and Math.Cos expect radians.
        /// </summary>
        double deg2rad(double deg)
        {
            return (deg * Math.PI / 180.0);
        }

        double rad2deg(double rad)
        {
            return rad / Math.PI * 180.0;
        }


        /// <summary>
        /// The result count label is updated only when the list scrolls, from the current size of
        /// pOIs.
        /// </summary>
        private void oLV_Scroll(object sender, ScrollEventArgs e)
        {
            labelErgebnisse.Text = "Ergebnisse: " + pOIs.Count.ToString();
        }

        /// <summary>
        /// Fills the street, postcode, place and house number of selectedO by reverse geocoding its
        /// marker's position, so after a move in coordinate mode the address can follow. The suburb
        /// is not updated. A failed lookup leaves the fields as they were.
        /// </summary>
        private void buttonAdresse_Click(object sender, EventArgs e)
        {
            POI p = (POI)selectedO;
            GeoCoderStatusCode placemarkstatuscode;
            try //ermittelt die Adresse zur aktuellen Markerposition
            {
                Nullable<Placemark> placemark = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.GetPlacemark(new PointLatLng(p.returnMarker().Position.Lat, p.returnMarker().Position.Lng), out placemarkstatuscode);
                p.adresse = placemark.Value.ThoroughfareName;
                p.plz = placemark.Value.PostalCodeNumber;
                p.ort = placemark.Value.LocalityName;
                p.hausnr = placemark.Value.HouseNo;
            }
            catch
            {

            }
        }

        /// <summary>
        /// textBoxSpeicherort is read-only, so this dialog is the only way to change the folder
        /// used by save, load and CSV export. Cancelling keeps the old path.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.Description = "Dateipfad auswählen";
            using (var folderBrowser = folderBrowserDialog1)
            {
                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    this.textBoxSpeicherort.Text = folderBrowser.SelectedPath;
                }
            }
        }
        /// <summary>
        /// Removes the selected rows from listViewLkr only. The outline stays in landkreise and on
        /// the map, but Collect no longer queries that district.
        /// </summary>
        private void buttonDeleteLkr_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvItem in listViewLkr.Items)
            {
                if (lvItem.Selected)
                {
                    listViewLkr.Items.Remove(lvItem);
                }
            }
        }

        /// <summary>
        /// Serializes pOIs as XML into poi.xml, asking first if the file already exists;
        /// FileMode.Create replaces any earlier content. Errors are shown with the full exception
        /// text, and both branches write the same way.
        /// </summary>
        private void buttonSpeichern_Click(object sender, EventArgs e)
        {
            string str = this.textBoxSpeicherort.Text + "\\poi.xml";
            if (File.Exists(str))
            {
                string message = "Eine Datei mit dem Namen poi.xml existiert bereits! Möchten Sie diese überschrieben?";
                string title = "Datei überschreiben?";
                MessageBoxButtons button = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(message, title, button);
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(List<POI>));
                        using (Stream s = new FileStream(this.textBoxSpeicherort.Text + "\\poi.xml", FileMode.Create, FileAccess.Write))
                        {
                            xs.Serialize(s, pOIs);
                        }
                    }
                    catch (Exception expp)
                    {
                        System.Windows.Forms.MessageBox.Show(expp.ToString());
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Speichervorgang abgebrochen", "Abgebrochen");
                }
            }
            else
            {
                try
                { 
                    XmlSerializer xs = new XmlSerializer(typeof(List<POI>));
                    using (Stream s = new FileStream(this.textBoxSpeicherort.Text + "\\poi.xml", FileMode.Create, FileAccess.Write))
                    {
                        xs.Serialize(s, pOIs);
                    }
                }
                catch (Exception expp)
                {
                    System.Windows.Forms.MessageBox.Show(expp.ToString());
                }
            }
        }

        /// <summary>
        /// Reads poi.xml from the chosen folder, gives each loaded object a marker, adds objects
        /// not yet in pOIs and lists their districts. For each district not already listed, it
        /// fetches an outline from Nominatim as SVG, draws it in its own overlay and registers it
        /// in landkreise for later Collect runs. An error reading the file stops with a message; an
        /// error for one district only skips that outline.
        /// </summary>
        private void buttonLaden_Click(object sender, EventArgs e)
        {
            List<string> LStrings = new List<string>();
            List<POI> Poi = new List<POI>();
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(List<POI>));
                using (Stream s = new FileStream(this.textBoxSpeicherort.Text + "\\poi.xml", FileMode.Open, FileAccess.Read))
                {
                    Poi = xs.Deserialize(s) as List<POI>;
                }
                // Markers are created before merging, so setMarker below only has to put them into
                // the overlay.
                foreach (POI poi in Poi)
                {
                    poi.setzeMarker();
                }
                foreach (POI poi in Poi)
                {
                    if (!pOIs.Contains(poi))
                    {
                        pOIs.Add(poi);
                    }
                    // Collects each district name once.
                    if (!LStrings.Contains(poi.lkr))
                    {
                        LStrings.Add(poi.lkr);
                    }
                }
                oLV.SetObjects(pOIs);
                setMarker();

                foreach (string ki in LStrings)
                {
                    bool containsit = false;
                    foreach (ListViewItem item2 in listViewLkr.Items)
                    {
                        if (item2.Text == ki)
                        {
                            containsit = true;
                        }
                    }
                    if (containsit == false)
                    {
                        ListViewItem item2 = new ListViewItem();
                        item2.Text = ki;
                        listViewLkr.Items.Add(item2);
                        string name = ki;
                        try
                        {
                            // Here the outline is requested as SVG path text inside an XML reply,
                            // instead of as GeoJSON.
                            string adr = "http://nominatim.openstreetmap.org/search/{0}?format=xml&polygon_svg=1";
                            adr = String.Format(adr, name);
                            string userAgent = "ydrgydgydfgdfgd" + name;
                            WebClient c = new WebClient();
                            c.Headers.Add("user-agent", userAgent);
                            string str = c.DownloadString(adr);
                            // Same re-decoding as in buttonAddLkr_Click.
                            byte[] strbytes = Encoding.Default.GetBytes(str);
                            string strutf8 = Encoding.UTF8.GetString(strbytes);
                            Searchresults searchresult = new Searchresults();
                            try
                            {
                                XmlSerializer serializer = new XmlSerializer(typeof(Searchresults));
                                using (TextReader reader = new StringReader(strutf8))
                                {
                                    searchresult = (Searchresults)serializer.Deserialize(reader);
                                }
                            }
                            catch
                            {
                            }
                            List<double> list2 = new List<double>();
                            // Splits the SVG path into tokens and removes minus signs. Tokens that
                            // are not plain numbers, such as path commands, fail TryParse and are
                            // skipped. The numbers are taken in pairs, the first as longitude and
                            // the second as latitude. Example: "M 13.1 -52.4 L 13.2 -52.5" yields
                            // the points (52.4, 13.1) and (52.5, 13.2).
                            List<string> list = searchresult.Place.Geosvg.Split(' ').ToList();
                            // Each loaded district gets its own overlay named after it, unlike the
                            // outlines from buttonAddLkr_Click, which share overlayPOI.
                            polygons = new GMapOverlay("polygons" + item2.Text);
                            points = new List<PointLatLng>();
                            int zaehler = 0;
                            double doub = 0;
                            double doub2 = 0;
                            foreach (string st in list)
                            {
                                string scheiss = st;
                                if (st.Contains("-"))
                                {
                                    scheiss = st.Replace("-", "");
                                }
                                if (double.TryParse(scheiss, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double value))
                                {
                                    list2.Add(value);
                                    if (zaehler == 0)
                                    {
                                        doub = value;
                                        zaehler++;
                                    }
                                    else
                                    {
                                        doub2 = value;
                                        points.Add(new PointLatLng(doub2, doub));
                                        zaehler = 0;
                                    }
                                }
                            }
                            GMapPolygon polygon = new GMapPolygon(points, item2.Text);
                            polygon.Fill = new SolidBrush(Color.FromArgb(10, Color.Red));
                            polygon.Stroke = new Pen(Color.Red, 1);
                            polygons.Polygons.Add(polygon);
                            gMap.Overlays.Add(polygons);
                            // Registered like a district added by hand, so that Collect finds its
                            // outline.
                            Lkr lm = new Lkr();
                            lm.name = item2.Text;
                            lm.polygon = polygon;
                            landkreise.Add(lm);
                            // Centers the map on the place's own position from the reply, parsed
                            // with a dot as separator.
                            gMap.Position = new PointLatLng(Convert.ToDouble(searchresult.Place.Lat, System.Globalization.CultureInfo.InvariantCulture), Convert.ToDouble(searchresult.Place.Lon, System.Globalization.CultureInfo.InvariantCulture));
                            gMap.Zoom = 9;
                        }
                        catch
                        {
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler mit folgender Datei: " + this.textBoxSpeicherort.Text + "\\poi.xml.\nMeldung: " + ex + "\nVorhandene Dateien werden geladen.");
            }
        }

        private void Form_Load(object sender, EventArgs e)
        {
        }

        private void oLV_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a new second search window on each click; only the latest one is kept for the
        /// transfer.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            alternativeSuche = new POI_Collector.Form2();
            alternativeSuche.Show();
        }

        /// <summary>
        /// Copies the objects returned by the second window into this form's POI type, field by
        /// field, and appends them to pOIs. The result of returnPOI is wrapped in a one-item list
        /// and taken back out as a List&lt;Object&gt;, whose items have to be POI_Collector.POI. Id
        /// and district are not copied, and markers are created only the next time setMarker runs,
        /// after a Collect or a load.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (alternativeSuche == null || alternativeSuche.IsDisposed)
            {
                return;
            }
            List<Object> forl = new List<Object>();
            forl.Add(alternativeSuche.returnPOI());

            foreach (List<Object> list in forl)
            {

                foreach (POI_Collector.POI alterpoi in list)
                {
                    POI poi = new POI();
                    poi.plz = alterpoi.plz;
                    poi.amenity = alterpoi.amenity;
                    poi.adresse = alterpoi.adresse;
                    poi.artikel = alterpoi.artikel;
                    poi.autompatuebertr = alterpoi.autompatuebertr;
                    poi.gemeinsamausr = alterpoi.gemeinsamausr;
                    poi.bma = alterpoi.bma;
                    poi.externeskh = alterpoi.externeskh;
                    poi.hausnr = alterpoi.hausnr;
                    poi.lat = alterpoi.lat;
                    poi.lon = alterpoi.lon;
                    poi.name = alterpoi.name;
                    poi.objalsanrufer = alterpoi.objalsanrufer;
                    poi.ort = alterpoi.ort;
                    poi.teilort = alterpoi.teilort;
                    poi.kopie = alterpoi.kopie;
                    pOIs.Add(poi);
                }
            }
            oLV.SetObjects(pOIs);
            // A window closed this way is disposed, so a second transfer returns at the IsDisposed
            // check until a new window is opened.
            alternativeSuche.Close();
        }
    }
}
