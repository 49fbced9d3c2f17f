/*
 * Tests the main collector window (POI_Collector1.Form) job by job. Each test opens a fresh
 * window, adds districts, collects Arztpraxis entries with Sammeln and then drives clicks, keys
 * and mouse events through Aufruf. Three views must stay in step: the private pOIs list, the
 * ObjectListView oLV, and the markers and polygons of the overlayPOI overlay. Several tests start
 * from Ost, which yields the single entry of district B. The file tests write to a folder from
 * Ordner and read the XML or CSV back, and Ausfall runs a step while one URL prefix fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GMap.NET;
using GMap.NET.WindowsForms;
using POI_Collector1;
using Xunit;
using static POI_Collector_Tests.Umgebung;

namespace POI_Collector_Tests
{
    /// <summary>The jobs of the main window, one test each, in the order of JOBS.md.</summary>
    public class HauptfensterTests
    {
        /// <summary>
        /// Every call builds a new main window, so no selection, district or file path carries over
        /// between tests.
        /// </summary>
        internal static void Hauptfenster(Action<POI_Collector1.Form> body)
        {
            Fenster(() => new POI_Collector1.Form(), body);
        }

        internal static List<POI> Eintraege(POI_Collector1.Form f)
        {
            return Feld<List<POI>>(f, "pOIs");
        }

        internal static POI Eintrag(POI_Collector1.Form f, string name)
        {
            // Single throws when the name is missing or occurs twice, so each lookup also checks
            // that the name is unique.
            return Eintraege(f).Single(p => p.name == name);
        }

        static ObjectListView Liste(System.Windows.Forms.Form f)
        {
            return Control<ObjectListView>(f, "oLV");
        }

        static GMapControl Karte(System.Windows.Forms.Form f)
        {
            return Control<GMapControl>(f, "gMap");
        }

        /// <summary>A click on the entry's row.</summary>
        static void Waehlen(POI_Collector1.Form f, POI poi)
        {
            // Sets the selection first and then raises OnMouseClick, so the form's click handling
            // finds the intended row already selected.
            Liste(f).SelectedObject = poi;
            Aufruf(Liste(f), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        static void Mehrere(POI_Collector1.Form f, params POI[] pois)
        {
            foreach (ListViewItem zeile in Liste(f).Items)
            {
                // Relies on each row's Tag being its POI. Rows that are not listed get deselected,
                // so the selection ends up exactly the given set.
                zeile.Selected = pois.Contains(zeile.Tag);
            }
        }

        /// <summary>The entry collected in Landkreis Ostheide: Praxis Dr. Ost.</summary>
        static POI Ost(POI_Collector1.Form f)
        {
            LandkreiseHinzufuegen(f, LandkreisB);
            // The count message is dropped here. Eintrag below fails if Praxis Dr. Ost was not
            // found exactly once.
            Sammeln(f, "Arztpraxis");
            return Eintrag(f, "Praxis Dr. Ost");
        }

        [Fact]
        public void StartZentriertAufBrandenburgerTor()
        {
            Hauptfenster(f =>
            {
                Assert.Equal(52.516275, Karte(f).Position.Lat, 6);
                Assert.Equal(13.3777041, Karte(f).Position.Lng, 6);
                Assert.Equal(10, Karte(f).Zoom);
                // The POI overlay must already be among the map's overlays, because later steps
                // put markers and polygons on it directly.
                Assert.Contains(Feld<GMapOverlay>(f, "overlayPOI"), Karte(f).Overlays);
                // The type and article boxes start at Arztpraxis and der, the values later entries
                // carry in amenity and artikel.
                Assert.Equal("Arztpraxis", Control<ComboBox>(f, "comboBoxTyp").Text);
                Assert.Equal("der", Control<ComboBox>(f, "comboBoxArtikel").Text);
            });

            // With the geocoder out of reach the window opens all the same.
            Ausfall("https://nominatim.openstreetmap.org/search?", () => Hauptfenster(f => Assert.Equal(10, Karte(f).Zoom)));
        }

        [Fact]
        public void LandkreisHinzufuegenZeichnetPolygonUndMultiPolygon()
        {
            Hauptfenster(f =>
            {
                LandkreiseHinzufuegen(f, LandkreisA);
                Lkr a = Feld<List<Lkr>>(f, "landkreise").Single();
                Assert.Equal(LandkreisA, a.name);
                // The outline of district A has seven points. Point 3 equal to (52.8, 13.9) shows
                // that coordinates arrive as latitude first, then longitude.
                Assert.Equal(7, a.polygon.Points.Count);
                Assert.Equal(new PointLatLng(52.8, 13.9), a.polygon.Points[3]);
                Assert.Contains(a.polygon, Feld<GMapOverlay>(f, "overlayPOI").Polygons);
                // Adding a district moves the map to (52.6, 13.9).
                Assert.Equal(52.6, Karte(f).Position.Lat, 6);
                Assert.Equal(13.9, Karte(f).Position.Lng, 6);

                // Of a MultiPolygon only the outer ring of its first part.
                LandkreiseHinzufuegen(f, LandkreisB);
                // Index 1 is the second district added, because the list keeps the adding order.
                Lkr b = Feld<List<Lkr>>(f, "landkreise")[1];
                Assert.Equal(5, b.polygon.Points.Count);
                // Point 2 equal to (52.6, 14.8) checks the latitude/longitude order for the
                // MultiPolygon case as well.
                Assert.Equal(new PointLatLng(52.6, 14.8), b.polygon.Points[2]);
                Assert.Equal(new[] { LandkreisA, LandkreisB }, Control<ListView>(f, "listViewLkr").Items.Cast<ListViewItem>().Select(i => i.Text));

                // A name that the geocoder has no outline for, or a geocoder out of reach, adds
                // nothing.
                Assert.Equal(new[] { "Für Landkreis Nirgendwo wurde keine Landkreisgrenze gefunden." }, Meldungen(() => LandkreiseHinzufuegen(f, "Landkreis Nirgendwo")));
                // This time the failing prefix is Nominatim's search/ path. The single message
                // starts with a fixed prefix, followed by the error details.
                Assert.StartsWith("Fehler bei der Abfrage: ", Meldungen(() => Ausfall("https://nominatim.openstreetmap.org/search/", () => LandkreiseHinzufuegen(f, LandkreisA))).Single());
                // Neither failed addition changed anything: there are still two districts and two
                // rows.
                Assert.Equal(2, Feld<List<Lkr>>(f, "landkreise").Count);
                Assert.Equal(2, Control<ListView>(f, "listViewLkr").Items.Count);
            });
        }

        [Fact]
        public void LandkreisEntfernen()
        {
            Hauptfenster(f =>
            {
                LandkreiseHinzufuegen(f, LandkreisA, LandkreisB);
                ListView liste = Control<ListView>(f, "listViewLkr");
                // Selecting row 0, district A, before the delete click leaves only district B.
                liste.Items[0].Selected = true;
                Klick(f, "buttonDeleteLkr");
                Assert.Equal(new[] { LandkreisB }, liste.Items.Cast<ListViewItem>().Select(i => i.Text));
            });
        }

        [Fact]
        public void CollectFindetJedeArtVonEintragImLandkreis()
        {
            Hauptfenster(f =>
            {
                LandkreiseHinzufuegen(f, LandkreisA, LandkreisB);
                // Seven entries come from the two districts together: six from A and Praxis Dr.
                // Ost from B. Other tests show 6 after collecting in A alone and 1 in B alone.
                Assert.Equal("Es wurden 7 POIs gefunden.", Sammeln(f, "Arztpraxis"));

                // Praxis Dr. Insel lies on Ostheide's island, outside the outline used; the way
                // "Praxis Dr. Weber" has the address of the node of that name.
                string[] namen = { "Hausarztpraxis Lange", "Praxis Dr. Klein", "Praxis Dr. Ost", "Praxis Dr. Weber", "Praxis Kiefernbruch", "Zahnarztpraxis Sommer", "Ärztehaus am Markt" };
                Assert.Equal(namen, Eintraege(f).Select(p => p.name).OrderBy(n => n, StringComparer.Ordinal));
                // The list view shows the same objects as pOIs, in the same order.
                Assert.Equal(Eintraege(f), Liste(f).Objects.Cast<POI>());
                Assert.Equal(Eintraege(f).Select(p => p.returnMarker()), Feld<GMapOverlay>(f, "overlayPOI").Markers);

                POI weber = Eintrag(f, "Praxis Dr. Weber");
                // All nine fields of Praxis Dr. Weber are compared at once. lkr is the district it
                // was found in, and amenity and artikel match the defaults of the type and article
                // boxes.
                Assert.Equal(new object[] { "Hauptstraße", "12", "15301", "Bärwald", "Altbärwald", LandkreisA, "Arztpraxis", "der", true },
                    new object[] { weber.adresse, weber.hausnr, weber.plz, weber.ort, weber.teilort, weber.lkr, weber.amenity, weber.artikel, weber.objalsanrufer });
                Assert.Equal("Lindenweg", Eintrag(f, "Hausarztpraxis Lange").adresse);
                // Latitudes are compared to six decimal places.
                Assert.Equal(52.4705, Eintrag(f, "Ärztehaus am Markt").lat, 6);
                Assert.Equal(new[] { "Dorfstraße", "Oberdorf" }, new[] { Eintrag(f, "Zahnarztpraxis Sommer").adresse, Eintrag(f, "Zahnarztpraxis Sommer").teilort });
                Assert.Equal("4", Eintrag(f, "Praxis Dr. Klein").hausnr);
                Assert.Equal(52.5498, Eintrag(f, "Praxis Kiefernbruch").lat, 6);
                Assert.Equal(LandkreisB, Eintrag(f, "Praxis Dr. Ost").lkr);
            });

            // When Overpass cannot be reached the run says so; when the OSM API cannot give the
            // first node of the unnamed way, only that way is lost.
            Hauptfenster(f =>
            {
                LandkreiseHinzufuegen(f, LandkreisA);
                List<string> texte = null;
                // Clicking collect directly gives two messages in order: first the error, then a
                // count of 0, because the failed query found nothing.
                Ausfall("http://overpass-api.de/api/", () => texte = Meldungen(() => Klick(f, "buttonCollect")));
                Assert.StartsWith("Fehler bei der Abfrage: ", texte[0]);
                Assert.Equal("Es wurden 0 POIs gefunden.", texte[1]);

                string meldung = null;
                // Only the request for node 113 fails, so the 6 entries of district A lose Praxis
                // Kiefernbruch and 5 remain.
                Ausfall("https://api.openstreetmap.org/api/0.6/node/113", () => meldung = Sammeln(f, "Arztpraxis"));
                Assert.Equal("Es wurden 5 POIs gefunden.", meldung);
                Assert.DoesNotContain("Praxis Kiefernbruch", Eintraege(f).Select(p => p.name));
            });
        }

        [Fact]
        public void AuswahlInListeUndAufKarte()
        {
            Hauptfenster(f =>
            {
                LandkreiseHinzufuegen(f, LandkreisA);
                Sammeln(f, "Arztpraxis");
                POI weber = Eintrag(f, "Praxis Dr. Weber");
                POI lange = Eintrag(f, "Hausarztpraxis Lange");

                Waehlen(f, weber);
                // Selecting a row centres the map on the entry at zoom 16 and records the object
                // in selectedO.
                Assert.Equal(new PointLatLng(weber.lat, weber.lon), Karte(f).Position);
                Assert.Equal(16, Karte(f).Zoom);
                Assert.Same(weber, Feld<object>(f, "selectedO"));

                // The map now centres on a marker; a click on its pin focuses its entry.
                Point pin = new Point(Karte(f).Width / 2, Karte(f).Height / 2 - 10);
                // Once the map is centred on lange, its marker sits in the middle, and the pin
                // point 10 pixels above the centre hits it.
                Karte(f).Position = new PointLatLng(lange.lat, lange.lon);
                Aufruf(Karte(f), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, pin.X, pin.Y, 0));
                Assert.Same(lange, Feld<object>(f, "selectedO"));
                Assert.Same(lange, Liste(f).FocusedObject);

                Karte(f).Position = new PointLatLng(weber.lat, weber.lon);
                // A double click on weber's pin selects weber in the same way and focuses its row.
                Aufruf(Karte(f), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, pin.X, pin.Y, 0));
                Assert.Same(weber, Feld<object>(f, "selectedO"));
                Assert.Same(weber, Liste(f).FocusedObject);
            });
        }

        [Fact]
        public void EntfLoeschtEinenOderMehrereEintraege()
        {
            Hauptfenster(f =>
            {
                LandkreiseHinzufuegen(f, LandkreisA);
                Sammeln(f, "Arztpraxis");
                GMapOverlay marker = Feld<GMapOverlay>(f, "overlayPOI");
                POI weber = Eintrag(f, "Praxis Dr. Weber");

                // Before any entry was clicked, Delete removes nothing.
                Aufruf(Liste(f), "OnKeyDown", new KeyEventArgs(Keys.Delete));
                // All six entries remain, because without a prior click the form has no entry
                // chosen for Delete.
                Assert.Equal(6, Eintraege(f).Count);

                Waehlen(f, weber);
                // Once weber is clicked, Delete removes it from all three views.
                Aufruf(Liste(f), "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.DoesNotContain(weber, Eintraege(f));
                Assert.DoesNotContain(weber, Liste(f).Objects.Cast<POI>());
                Assert.DoesNotContain(weber.returnMarker(), marker.Markers);

                // Mehrere selects the first two of the remaining five without any click. Delete
                // removes both, leaving 5 - 2 = 3 entries, rows and markers.
                Mehrere(f, Eintraege(f)[0], Eintraege(f)[1]);
                Aufruf(Liste(f), "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(3, Eintraege(f).Count);
                Assert.Equal(3, Liste(f).Items.Count);
                Assert.Equal(3, marker.Markers.Count);
            });
        }

        [Fact]
        public void StrasseUndOrtDavorOderDanach()
        {
            Hauptfenster(f =>
            {
                POI ost = Ost(f);
                Waehlen(f, ost);
                Button knopf = Control<Button>(f, "buttonNameOrtschaft");
                Control<CheckBox>(f, "checkBoxOrt").Checked = true;
                // Checking a box enables the button. Unchecking both boxes disables it again, as
                // the end of this test shows.
                Assert.True(knopf.Enabled);
                Control<RadioButton>(f, "radioButtonDanach").Checked = true;
                // The two radio buttons exclude each other.
                Assert.False(Control<RadioButton>(f, "radioButtonDavor").Checked);
                knopf.PerformClick();
                // Danach appends the place, Osthausen, after the current name.
                Assert.Equal("Praxis Dr. Ost Osthausen", ost.name);
                // The row text follows the renamed entry.
                Assert.Equal(ost.name, Liste(f).Items[0].Text);

                Control<CheckBox>(f, "checkBoxStraße").Checked = true;
                Control<RadioButton>(f, "radioButtonDavor").Checked = true;
                knopf.PerformClick();
                // Davor puts street and place in front of the current name, which already ends
                // with Osthausen, so the place now appears twice.
                Assert.Equal("Ostring Osthausen Praxis Dr. Ost Osthausen", ost.name);

                Control<CheckBox>(f, "checkBoxOrt").Checked = false;
                Control<CheckBox>(f, "checkBoxStraße").Checked = false;
                Assert.False(knopf.Enabled);
            });
        }

        [Fact]
        public void BegriffVorUndNachName()
        {
            Hauptfenster(f =>
            {
                POI ost = Ost(f);
                Waehlen(f, ost);
                Control<TextBox>(f, "textBoxKuerzel").Text = "MVZ";
                Klick(f, "buttonKuerzelVor");
                // Each click adds the term to the current name, so clicking Vor and then Nach puts
                // MVZ on both sides.
                Assert.Equal("MVZ Praxis Dr. Ost", ost.name);
                Klick(f, "buttonKuerzelNach");
                Assert.Equal("MVZ Praxis Dr. Ost MVZ", ost.name);
            });
        }

        [Fact]
        public void KoordSetztPositionPerDoppelklick()
        {
            Hauptfenster(f =>
            {
                POI ost = Ost(f);
                Waehlen(f, ost);
                Label hinweis = Control<Label>(f, "labelDoppelklick");
                Klick(f, "buttonKoordSetzen");
                // The button shows the hint and makes the next double click on the map set the
                // entry's coordinates.
                Assert.True(hinweis.Visible);

                Aufruf(Karte(f), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 100, 60, 0));
                // The expected point is converted by the map itself from the same pixel, so the
                // check does not depend on the map's zoom or size.
                PointLatLng ziel = Karte(f).FromLocalToLatLng(100, 60);
                Assert.Equal(ziel, new PointLatLng(ost.lat, ost.lon));
                Assert.Equal(ziel, ost.returnMarker().Position);
                // Setting the position also hides the hint again.
                Assert.False(hinweis.Visible);
            });
        }

        [Fact]
        public void AdresseZurMarkerposition()
        {
            Hauptfenster(f =>
            {
                POI ost = Ost(f);
                Waehlen(f, ost);
                // Only the marker is moved, yet the expected address belongs to this new point.
                // The lookup therefore has to read the marker's position, not the entry's lat and
                // lon.
                ost.returnMarker().Position = new PointLatLng(52.4501, 14.9501);
                Klick(f, "buttonAdresse");
                Assert.Equal(new[] { "Inselweg", "1", "15400", "Inselbruch" }, new[] { ost.adresse, ost.hausnr, ost.plz, ost.ort });
            });
        }

        [Fact]
        public void ZelleBearbeitenBewegtMarker()
        {
            Hauptfenster(f =>
            {
                POI ost = Ost(f);
                Waehlen(f, ost);
                // Sub-item 8 is the latitude column. The double click lands 3 pixels inside its
                // cell to open the cell editor.
                Rectangle zelle = Liste(f).Items[0].SubItems[8].Bounds;
                Aufruf(Liste(f), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, zelle.X + 3, zelle.Y + 3, 0));
                TextBox editor = Liste(f).Controls.OfType<TextBox>().Single();
                // The value is formatted in the current culture, so the text matches what the list
                // shows and parses.
                editor.Text = 52.55.ToString();
                // Enter commits the edit: the entry's lat, its marker and the cell text all change
                // to 52.55.
                Aufruf(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal(52.55, ost.lat);
                Assert.Equal(52.55, ost.returnMarker().Position.Lat);
                Assert.Equal(52.55.ToString(), Liste(f).Items[0].SubItems[8].Text);
            });
        }

        [Fact]
        public void PfadAendernUeberOrdnerauswahl()
        {
            Hauptfenster(f =>
            {
                string ordner = Ordner();
                // Dialoge answers the folder dialog with the given folder, and the chosen path
                // ends up in the save-location box.
                Dialoge(() => Klick(f, "buttonPfad"), ordner);
                Assert.Equal(ordner, Control<TextBox>(f, "textBoxSpeicherort").Text);
            });
        }

        [Fact]
        public void SpeichernFragtVorDemUeberschreiben()
        {
            Hauptfenster(f =>
            {
                POI ost = Ost(f);
                string ordner = Ordner();
                string datei = Path.Combine(ordner, "poi.xml");
                Control<TextBox>(f, "textBoxSpeicherort").Text = ordner;
                // The first save into an empty folder writes poi.xml without showing any message.
                Assert.Empty(Meldungen(() => Klick(f, "buttonSpeichern")));
                Assert.Contains("<name>Praxis Dr. Ost</name>", File.ReadAllText(datei));

                ost.name = "Praxis Ost";
                // Answering No to the overwrite question reports the cancel and leaves the old
                // name in the file.
                List<string> texte = Meldungen(() => Klick(f, "buttonSpeichern"), DialogResult.No);
                Assert.Equal(new[] { "Eine Datei mit dem Namen poi.xml existiert bereits! Möchten Sie diese überschrieben?", "Speichervorgang abgebrochen" }, texte);
                Assert.Contains("<name>Praxis Dr. Ost</name>", File.ReadAllText(datei));

                // Answering Yes overwrites the file with the renamed entry.
                Meldungen(() => Klick(f, "buttonSpeichern"), DialogResult.Yes);
                Assert.Contains("<name>Praxis Ost</name>", File.ReadAllText(datei));
            });
        }

        [Fact]
        public void LadenAusDateiMitLandkreisgrenze()
        {
            // The folder is shared by both windows, so the second window loads what the first one
            // saved.
            string ordner = Ordner();
            Hauptfenster(f =>
            {
                Ost(f);
                Control<TextBox>(f, "textBoxSpeicherort").Text = ordner;
                Klick(f, "buttonSpeichern");
            });
            Hauptfenster(f =>
            {
                Control<TextBox>(f, "textBoxSpeicherort").Text = ordner;
                Klick(f, "buttonLaden");
                POI ost = Eintrag(f, "Praxis Dr. Ost");
                Assert.Equal(LandkreisB, ost.lkr);
                Assert.Contains(ost.returnMarker(), Feld<GMapOverlay>(f, "overlayPOI").Markers);
                Assert.Equal(new[] { LandkreisB }, Control<ListView>(f, "listViewLkr").Items.Cast<ListViewItem>().Select(i => i.Text));

                // Both parts of the SVG path, "M lon -lat L ... Z", make one outline.
                GMapPolygon grenze = Karte(f).Overlays.Single(o => o.Id == "polygons" + LandkreisB).Polygons.Single();
                // The outline has eight points. Points[0] equal to (52.4, 14.5) shows that the
                // negated y of the path comes back as a positive latitude.
                Assert.Equal(8, grenze.Points.Count);
                Assert.Equal(new PointLatLng(52.4, 14.5), grenze.Points[0]);
                // After loading, the map sits at (52.5, 14.65) with zoom 9.
                Assert.Equal(new PointLatLng(52.5, 14.65), Karte(f).Position);
                Assert.Equal(9, Karte(f).Zoom);

                // Collect then keeps to the loaded outline, in which the island lies too; the
                // entry found again is not added twice.
                Assert.Equal("Es wurden 2 POIs gefunden.", Sammeln(f, "Arztpraxis"));
                // The loaded Praxis Dr. Ost stays first and appears only once, and Praxis Dr.
                // Insel is appended after it.
                Assert.Equal(new[] { "Praxis Dr. Ost", "Praxis Dr. Insel" }, Eintraege(f).Select(p => p.name));
            });
        }

        [Fact]
        public void CsvDateiEineZeileJeEintrag()
        {
            Hauptfenster(f =>
            {
                Ost(f);
                string ordner = Ordner();
                Control<TextBox>(f, "textBoxSpeicherort").Text = ordner;
                // The CSV save also runs without messages.
                Assert.Empty(Meldungen(() => Klick(f, "buttonSave")));
                // Fields are separated by semicolons, and lat and lon are written with six
                // decimals. Both false and True appear, exactly as the form writes them.
                Assert.Equal(new[] { "Praxis Dr. Ost;Praxis Dr. Ost;Arztpraxis;false;der;True;52.500000;14.650000;0;5;False;False;False;Ostring;15410" },
                    File.ReadAllLines(Path.Combine(ordner, "poi.csv")));
            });
        }

        [Fact]
        public void ErgebnisseBeimScrollen()
        {
            Hauptfenster(f =>
            {
                Ost(f);
                // A downward wheel step refreshes the label with the one entry collected in
                // district B.
                Aufruf(Liste(f), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120));
                Assert.Equal("Ergebnisse: 1", Control<Label>(f, "labelErgebnisse").Text);
            });
        }

        [Fact]
        public void NamenLoeschen()
        {
            Hauptfenster(f =>
            {
                LandkreiseHinzufuegen(f, LandkreisA);
                Sammeln(f, "Arztpraxis");
                POI weber = Eintrag(f, "Praxis Dr. Weber");
                POI lange = Eintrag(f, "Hausarztpraxis Lange");
                POI klein = Eintrag(f, "Praxis Dr. Klein");

                Mehrere(f, weber, lange);
                Klick(f, "buttonDeleteNames");
                // Only the selected names are blanked, and Praxis Dr. Klein keeps its name.
                Assert.Equal(new[] { "", "", "Praxis Dr. Klein" }, new[] { weber.name, lange.name, klein.name });

                // A single clicked row works as well as a multiple selection.
                Waehlen(f, klein);
                Klick(f, "buttonDeleteNames");
                Assert.Equal("", klein.name);
            });
        }

        [Fact]
        public void AlternativeSucheUebertragen()
        {
            Hauptfenster(f =>
            {
                // Without an alternative search open, the transfer does nothing.
                Klick(f, "buttonAltSucheUebertragen");
                Assert.Empty(Eintraege(f));

                // button1 opens the alternative search and keeps it in the alternativeSuche field.
                Klick(f, "button1");
                POI_Collector.Form2 suche = Feld<POI_Collector.Form2>(f, "alternativeSuche");
                Assert.True(suche.Visible);
                Control<TextBox>(suche, "textBoxCity").Text = "Lindenhain";
                Klick(suche, "buttonAddCity");
                Sammeln(suche, "Arztpraxis");

                Klick(f, "buttonAltSucheUebertragen");
                // The transfer closes the search window and disposes of it.
                Assert.True(suche.IsDisposed);
                POI linde = Eintrag(f, "Praxis Dr. Linde");
                // The copied entry has exactly the main window's POI type, not the search window's
                // POI type.
                Assert.Equal(typeof(POI), linde.GetType());
                Assert.Equal(new[] { "Lindenallee", "Lindenhain" }, new[] { linde.adresse, linde.ort });
                // All four entries found for Lindenhain arrive, both in pOIs and in the list view.
                Assert.Equal(4, Eintraege(f).Count);
                Assert.Equal(4, Liste(f).Items.Count);

                // Once it is closed, a second transfer adds nothing.
                Klick(f, "buttonAltSucheUebertragen");
                Assert.Equal(4, Eintraege(f).Count);
            });
        }
    }
}
