using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using POI_Collector1;
using Xunit;
using static POI_Collector_Tests.HauptfensterTests;
using static POI_Collector_Tests.Umgebung;

namespace POI_Collector_Tests
{
    /// <summary>The rules that collecting and exporting rest on.</summary>
    public class RegelnTests
    {
        [Fact]
        public void PunktImKonkavenPolygonInBeidenUmlaufrichtungen()
        {
            Hauptfenster(f =>
            {
                // An L: the lower band and the upper right; the upper left is the notch.
                List<PointLatLng> l = new List<PointLatLng>
                {
                    new PointLatLng(52.4, 13.6), new PointLatLng(52.4, 14.2), new PointLatLng(52.8, 14.2),
                    new PointLatLng(52.8, 13.9), new PointLatLng(52.6, 13.9), new PointLatLng(52.6, 13.6)
                };
                // Both vertex orders are tried, so the result must not depend on whether the ring
                // runs clockwise or counterclockwise.
                foreach (List<PointLatLng> punkte in new[] { l, Enumerable.Reverse(l).ToList() })
                {
                    GMapPolygon polygon = new GMapPolygon(punkte, "L");
                    // Latitude 52.5 lies in the lower band, which spans 52.4 to 52.6 across the
                    // full width.
                    Assert.True(f.PointInPolygon(52.5f, 13.7f, polygon));
                    // Inside the upper right arm: latitude 52.6 to 52.8, longitude 13.9 to 14.2.
                    Assert.True(f.PointInPolygon(52.7f, 14.1f, polygon));
                    // In the notch: upper latitude but west of 13.9, so the point lies inside the
                    // bounding box and still must be outside.
                    Assert.False(f.PointInPolygon(52.7f, 13.7f, polygon));
                    // Above the top edge at 52.8, so fully outside.
                    Assert.False(f.PointInPolygon(52.9f, 14.0f, polygon));
                }
            });
        }

        [Fact]
        public void EntfernungInKilometernMeilenUndSeemeilen()
        {
            Hauptfenster(f =>
            {
                // Identical points must give exactly zero, not a tiny rounding remainder.
                Assert.Equal(0.0, (double)Aufruf(f, "distance", 52.5, 13.4, 52.5, 13.4, 'K'));
                // A step of 0.01 degrees latitude is about 1.112 km; the unit letter switches the
                // result to 0.691 miles or 0.600 nautical miles, compared to three decimals.
                Assert.Equal(1.112, (double)Aufruf(f, "distance", 52.50, 13.4, 52.51, 13.4, 'K'), 3);
                Assert.Equal(0.691, (double)Aufruf(f, "distance", 52.50, 13.4, 52.51, 13.4, 'M'), 3);
                Assert.Equal(0.600, (double)Aufruf(f, "distance", 52.50, 13.4, 52.51, 13.4, 'N'), 3);
            });
        }

        /// <summary>
        /// Dropped: "Sonnenschein" 23 m from "Kita Sonnenschein" (its name is contained), "Kita
        /// Regenbogen Seedorf" 23 m from "Kita Regenbogen" (contains it), "Waldkindergarten Füchse"
        /// 145 m from the generated "Kindergarten Seedorf", and in the second pass a second
        /// "Kindergarten Seedorf" 77 m from "Kita Sonnenschein". Kept: "Kita Pusteblume", 43 m
        /// from "Kita Sonnenschein" with an unrelated name.
        /// </summary>
        [Fact]
        public void DoppelteUndTypPlusOrtWerdenVerworfen()
        {
            Hauptfenster(f =>
            {
                LandkreiseHinzufuegen(f, LandkreisA);
                // Seven entries remain after the drops listed in the summary.
                Assert.Equal("Es wurden 7 POIs gefunden.", Sammeln(f, "Kindergarten"));
                Assert.Equal(new[] { "Kindergarten Seedorf", "Kita Am Anger", "Kita Pusteblume", "Kita Regenbogen", "Kita Sonnenschein", "Kita Wiesengrund", "Kita Zwergenland" },
                    Eintraege(f).Select(p => p.name).OrderBy(n => n, StringComparer.Ordinal));
                // The generated type-plus-place entry must keep its own position, checked to six
                // decimals.
                Assert.Equal(52.69, Eintrag(f, "Kindergarten Seedorf").lat, 6);
            });
        }

        [Fact]
        public void AlternativeSucheVerwirftTypPlusOrtNebenAnderemEintrag()
        {
            AlternativeSucheTests.Suche(f =>
            {
                AlternativeSucheTests.StadtHinzufuegen(f, "Lindenhain");
                Sammeln(f, "Kindergarten");
                List<POI_Collector.POI> eintraege = AlternativeSucheTests.Eintraege(f);
                // Only two entries remain, so the type-plus-place entry survives while its
                // neighbour is not a near duplicate.
                Assert.Equal(new[] { "Kindergarten Lindenhain", "Kita Lindenblatt" }, eintraege.Select(p => p.name).OrderBy(n => n, StringComparer.Ordinal));
                Assert.Equal(52.91, eintraege.Single(p => p.name == "Kindergarten Lindenhain").lat, 6);
            });
        }

        [Fact]
        public void SchuleArtikelNachName()
        {
            Hauptfenster(f =>
            {
                LandkreiseHinzufuegen(f, LandkreisA);
                Sammeln(f, "Schule");
                // As these cases show, the article follows the school name, and a name holding
                // both Gymnasium and Realschule takes die.
                Assert.Equal("das", Eintrag(f, "Gymnasium Bärwald").artikel);
                Assert.Equal("die", Eintrag(f, "Grundschule am See").artikel);
                Assert.Equal("die", Eintrag(f, "Gymnasium und Realschule Bärwald").artikel);
                Assert.Equal("der", Eintrag(f, "Oberstufenzentrum Bärwald").artikel);
                // Every entry gets the amenity Schule whatever its name.
                Assert.All(Eintraege(f), p => Assert.Equal("Schule", p.amenity));
            });
        }

        [Fact]
        public void FussballplatzSuchtBeideTags()
        {
            Hauptfenster(f =>
            {
                LandkreiseHinzufuegen(f, LandkreisA);
                // Two hits where the type searches two tags; one tag alone would not give both
                // names.
                Assert.Equal("Es wurden 2 POIs gefunden.", Sammeln(f, "Fußballplatz"));
                Assert.Equal(new[] { "Bolzplatz Seedorf", "Sportplatz Bärwald" }, Eintraege(f).Select(p => p.name).OrderBy(n => n, StringComparer.Ordinal));
            });
        }

        [Fact]
        public void CsvWarntBeiFehlendemNamenOderKoordinaten()
        {
            Hauptfenster(f =>
            {
                LandkreiseHinzufuegen(f, LandkreisB);
                Sammeln(f, "Arztpraxis");
                POI ost = Eintrag(f, "Praxis Dr. Ost");
                string ordner = Ordner();
                // Setting the folder directly means no folder dialog opens during the save.
                Control<TextBox>(f, "textBoxSpeicherort").Text = ordner;

                ost.name = "";
                // An empty name stops the save with exactly one warning.
                Assert.Equal(new[] { "Es gibt POIs, deren Namen fehlen!" }, Meldungen(() => Klick(f, "buttonSave")));
                // The name is restored first, so the next save shows only the coordinate warning.
                ost.name = "Praxis Dr. Ost";
                // A longitude of zero counts as a missing coordinate.
                ost.lon = 0;
                Assert.Equal(new[] { "Es gibt POIs, deren Koordinaten unvollständig sind!" }, Meldungen(() => Klick(f, "buttonSave")));
                // Neither warning lets the save write the CSV file.
                Assert.False(File.Exists(Path.Combine(ordner, "poi.csv")));
            });
        }
    }
}
