/*
 * Registers the OSM_SERVER redirection before any request can go out, then runs a new Form's
 * message loop.
 */
using System;
using System.Windows.Forms;

namespace POI_Collector1
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            OsmUmleitung.Einrichten();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form());
        }
    }
}
