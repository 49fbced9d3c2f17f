/*
 * Tests the alternative search window (Form2) through its controls and private fields. Each test
 * opens a fresh window with Suche and adds cities through the text box and add button. Sammeln
 * runs a collect, and the test then checks that the found POI list, the ObjectListView rows and
 * the map overlay markers agree with each other. Ausfall runs a step while requests to one URL
 * prefix fail, so a test can see what survives a single failed lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GMap.NET.WindowsForms;
using POI_Collector;
using Xunit;
using static POI_Collector_Tests.Umgebung;

namespace POI_Collector_Tests
{
    /// <summary>The jobs of the alternative search (Form2).</summary>
    public class AlternativeSucheTests
    {
        /// <summary>
        /// Hands a factory to Fenster, so every test works on a newly built Form2 and not on state
        /// left over from another test.
        /// </summary>
        internal static void Suche(Action<Form2> body)
        {
            Fenster(() => new Form2(), body);
        }

        internal static List<POI> Eintraege(Form2 f)
        {
            // The private pOIs1 list is the store that the list view and the marker overlay are
            // both compared against.
            return Feld<List<POI>>(f, "pOIs1");
        }

        /// <summary>
        /// Types the name and then clicks add, in that order, because the button reads whatever is
        /// in the text box at the time of the click.
        /// </summary>
        internal static void StadtHinzufuegen(Form2 f, string name)
        {
            Control<TextBox>(f, "textBoxCity").Text = name;
            Klick(f, "buttonAddCity");
        }

        [Fact]
        public void StartZentriertAufBrandenburgerTor()
        {
            Suche(f =>
            {
                GMapControl karte = Control<GMapControl>(f, "gMap");
                Assert.Equal(52.516275, karte.Position.Lat, 6);
                Assert.Equal(13.3777041, karte.Position.Lng, 6);
                Assert.Equal(10, karte.Zoom);
            });

            // With the geocoder out of reach the window opens all the same.
            Ausfall("https://nominatim.openstreetmap.org/search?", () => Suche(f => Assert.Equal(10, Control<GMapControl>(f, "gMap").Zoom)));
        }

        [Fact]
        public void StadtHinzufuegenUndEntfernen()
        {
            Suche(f =>
            {
                StadtHinzufuegen(f, "Lindenhain");
                StadtHinzufuegen(f, "Neustadt");
                ListView staedte = Control<ListView>(f, "listViewCity");
                Assert.Equal(2, staedte.Items.Count);
                staedte.Items[0].Selected = true;
                Klick(f, "buttonDeleteCity");
                // Row 0 is Lindenhain, the city added first. Selecting it before the delete click
                // leaves only Neustadt, which shows that deletion follows the selection and not
                // the adding order.
                Assert.Equal(new[] { "Neustadt" }, staedte.Items.Cast<ListViewItem>().Select(i => i.Text));
            });
        }

        [Fact]
        public void CollectInDerStadt()
        {
            Suche(f =>
            {
                StadtHinzufuegen(f, "Lindenhain");
                Assert.Equal("Es wurden 4 Points of Interest gefunden.", Sammeln(f, "Arztpraxis"));
                // Ordinal ordering makes the check independent of the order in which results
                // arrive and of culture-sensitive sorting.
                Assert.Equal(new[] { "MVZ Lindenhain", "Praxis Dr. Birke", "Praxis Dr. Linde", "Praxis Lindenhain" },
                    Eintraege(f).Select(p => p.name).OrderBy(n => n, StringComparer.Ordinal));
                Assert.Equal("Birkenweg", Eintraege(f).Single(p => p.name == "Praxis Dr. Birke").adresse);
                Assert.Equal("Marktweg", Eintraege(f).Single(p => p.name == "MVZ Lindenhain").adresse);

                ObjectListView liste = Control<ObjectListView>(f, "oLV");
                Assert.Equal(Eintraege(f), liste.Objects.Cast<POI>());
                // Sub-item 10 of every row holds the city the entry was collected in.
                Assert.All(liste.Items.Cast<ListViewItem>(), zeile => Assert.Equal("Lindenhain", zeile.SubItems[10].Text));
                // The markers are compared in order against each entry's own marker object, so
                // every POI has exactly one marker on the overlay.
                Assert.Equal(Eintraege(f).Select(p => p.returnMarker()), Feld<GMapOverlay>(f, "overlayPOI").Markers);
            });

            // When the OSM API cannot give the first node of the unnamed way, only that way is lost.
            Suche(f =>
            {
                StadtHinzufuegen(f, "Lindenhain");
                string meldung = null;
                // Only the request for node 137 fails. The run still reports 3 of the 4 entries,
                // so one failed lookup drops one entry instead of stopping the collect.
                Ausfall("https://api.openstreetmap.org/api/0.6/node/137", () => meldung = Sammeln(f, "Arztpraxis"));
                Assert.Equal("Es wurden 3 Points of Interest gefunden.", meldung);
                Assert.DoesNotContain("Praxis Lindenhain", Eintraege(f).Select(p => p.name));
            });
        }

        [Fact]
        public void ErgebnisseBeimScrollen()
        {
            Suche(f =>
            {
                // A wheel step of 120 on an empty list still refreshes the result label, which
                // then reads 0.
                Aufruf(Control<ObjectListView>(f, "oLV"), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 120));
                Assert.Equal("Ergebnisse: 0", Control<Label>(f, "labelErgebnisse").Text);
            });
        }
    }
}
