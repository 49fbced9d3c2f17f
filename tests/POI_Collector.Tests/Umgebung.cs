using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using POI_Collector1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace POI_Collector_Tests
{
    /// <summary>
    /// What the tests share: the OSM stand-in server, reached through the program's own setting;
    /// the windows run on their own STA thread; message boxes and the folder dialog answered.
    /// </summary>
    static class Umgebung
    {
        static bool gestartet;

        public const string LandkreisA = "Landkreis Bärwald-Seenland";
        public const string LandkreisB = "Landkreis Ostheide";

        /// <summary>Runs the body with a shown window on a thread of its own, as the program runs it.</summary>
        public static void Fenster<T>(Func<T> neu, Action<T> body) where T : System.Windows.Forms.Form
        {
            if (!gestartet)
            {
                TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
                frei.Start();
                int port = ((IPEndPoint)frei.LocalEndpoint).Port;
                frei.Stop();
                new OsmServer.Server(Path.Combine(Path.GetDirectoryName(typeof(Umgebung).Assembly.Location), "osmdaten.json")).Starten(port);
                Environment.SetEnvironmentVariable("OSM_SERVER", "http://127.0.0.1:" + port);
                OsmUmleitung.Einrichten();
                gestartet = true;
            }
            Exception fehler = null;
            // What a handler throws inside the message loop ends the program; here it fails the test.
            ThreadExceptionEventHandler abbruch = (s, e) => fehler = fehler ?? e.Exception;
            Thread thread = new Thread(() =>
            {
                Application.ThreadException += abbruch;
                try
                {
                    using (T fenster = neu())
                    {
                        fenster.Show();
                        Application.DoEvents();
                        body(fenster);
                    }
                }
                catch (Exception e)
                {
                    fehler = fehler ?? e;
                }
                finally
                {
                    Application.ThreadException -= abbruch;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(1)))
            {
                throw new TimeoutException("the window did not finish; a dialog may be open");
            }
            if (fehler != null)
            {
                ExceptionDispatchInfo.Capture(fehler).Throw();
            }
        }

        public static T Control<T>(System.Windows.Forms.Control fenster, string name) where T : System.Windows.Forms.Control
        {
            return (T)fenster.Controls.Find(name, true).Single();
        }

        public static void Klick(System.Windows.Forms.Control fenster, string name)
        {
            Control<Button>(fenster, name).PerformClick();
        }

        public static T Feld<T>(object objekt, string name)
        {
            for (Type typ = objekt.GetType(); typ != null; typ = typ.BaseType)
            {
                FieldInfo feld = typ.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (feld != null)
                {
                    return (T)feld.GetValue(objekt);
                }
            }
            throw new MissingFieldException(name);
        }

        public static object Aufruf(object objekt, string methode, params object[] argumente)
        {
            MethodInfo info = objekt.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(objekt, argumente);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Runs the action and answers each message box it opens with the next answer (OK once
        /// they are used up), and the folder dialog with the folder given. Returns the texts of
        /// the message boxes.
        /// </summary>
        public static List<string> Dialoge(Action aktion, string ordner, params DialogResult[] antworten)
        {
            List<string> texte = new List<string>();
            Queue<DialogResult> offen = new Queue<DialogResult>(antworten);
            HashSet<System.Windows.Forms.Form> beantwortet = new HashSet<System.Windows.Forms.Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (System.Windows.Forms.Form dialog in Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                    {
                        if (!dialog.Visible || beantwortet.Contains(dialog))
                        {
                            continue;
                        }
                        if (dialog.GetType().Name == "MessageBoxForm")
                        {
                            beantwortet.Add(dialog);
                            texte.Add(Feld<string>(dialog, "msgbox_text"));
                            dialog.DialogResult = offen.Count > 0 ? offen.Dequeue() : DialogResult.OK;
                        }
                        else if (dialog.GetType().Name == "DialogForm")
                        {
                            beantwortet.Add(dialog);
                            FolderBrowserDialog auswahl = Feld<FolderBrowserDialog>(dialog, "owner");
                            auswahl.SelectedPath = ordner;
                            Feld<Button>(auswahl, "okButton").PerformClick();
                        }
                    }
                };
                timer.Start();
                aktion();
            }
            return texte;
        }

        public static List<string> Meldungen(Action aktion, params DialogResult[] antworten)
        {
            return Dialoge(aktion, null, antworten);
        }

        /// <summary>Adds the districts by name, as the user types and adds them.</summary>
        public static void LandkreiseHinzufuegen(System.Windows.Forms.Form fenster, params string[] namen)
        {
            foreach (string name in namen)
            {
                Control<TextBox>(fenster, "textBoxLkr").Text = name;
                Klick(fenster, "buttonAddLkr");
            }
        }

        /// <summary>Collects the type in the listed districts; returns the message box text.</summary>
        public static string Sammeln(System.Windows.Forms.Form fenster, string typ)
        {
            ComboBox typen = Control<ComboBox>(fenster, "comboBoxTyp");
            typen.SelectedIndex = typen.FindStringExact(typ);
            return Meldungen(() => Klick(fenster, "buttonCollect")).Single();
        }

        /// <summary>
        /// Runs the action while the requests whose address starts with the prefix fail, as when
        /// the service is out of reach; outside of it they go to the stand-in server as before.
        /// </summary>
        public static void Ausfall(string prefix, Action aktion)
        {
            WebRequest.RegisterPrefix(prefix, new Stoerung(prefix));
            Stoerung.gestoert = prefix;
            try
            {
                aktion();
            }
            finally
            {
                Stoerung.gestoert = null;
            }
        }

        class Stoerung : IWebRequestCreate
        {
            public static string gestoert;
            readonly string prefix;

            public Stoerung(string prefix)
            {
                this.prefix = prefix;
            }

            public WebRequest Create(Uri uri)
            {
                string server = prefix == gestoert ? "http://127.0.0.1:1" : Environment.GetEnvironmentVariable("OSM_SERVER");
                return WebRequest.CreateDefault(new Uri(server + uri.PathAndQuery));
            }
        }

        public static string Ordner()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "poi-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            return ordner;
        }
    }
}
