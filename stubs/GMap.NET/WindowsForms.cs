// Stand-in for GMap.NET (not served by any registry here). It stands in for the map renderer:
// it draws no map tiles, only the program's overlays (polygons and markers) in Web Mercator
// around Position at Zoom, and reports clicks on markers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
    public delegate void MarkerClick(GMapMarker item, MouseEventArgs e);
    public delegate void MarkerDoubleClick(GMapMarker item, MouseEventArgs e);

    public enum HelperLineOptions
    {
        DontShowAll,
        DontShowHelperLines
    }

    public enum ScaleModes
    {
        Integer
    }

    public class GMapControl : UserControl
    {
        double zoom;
        PointLatLng position;

        public GMapControl()
        {
            DoubleBuffered = true;
            BackColor = Color.Beige;
            Overlays = new ObservableCollection<GMapOverlay>();
            Overlays.CollectionChanged += (s, e) =>
            {
                foreach (GMapOverlay overlay in e.NewItems ?? new GMapOverlay[0])
                {
                    overlay.Control = this;
                }
                Invalidate();
            };
        }

        public event MarkerClick OnMarkerClick;
        public event MarkerDoubleClick OnMarkerDoubleClick;

        // Settings of the real control that the stand-in keeps but does not use.
        public float Bearing { get; set; }
        public bool CanDragMap { get; set; }
        public Color EmptyTileColor { get; set; }
        public bool GrayScaleMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemory { get; set; }
        public bool MarkersEnabled { get; set; }
        public int MaxZoom { get; set; }
        public int MinZoom { get; set; }
        public bool MouseWheelZoomEnabled { get; set; }
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public bool NegativeMode { get; set; }
        public bool PolygonsEnabled { get; set; }
        public int RetryLoadTile { get; set; }
        public bool RoutesEnabled { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public Color SelectedAreaFillColor { get; set; }
        public bool ShowTileGridLines { get; set; }
        public GMapProvider MapProvider { get; set; }
        public bool ShowCenter { get; set; }
        public bool DisableFocusOnMouseEnter { get; set; }

        public ObservableCollection<GMapOverlay> Overlays { get; private set; }

        /// <summary>
        /// Zoom is kept exactly as set, with no clamping to MinZoom and MaxZoom as in GMap.NET's
        /// control. Nor does the mouse wheel or dragging change it here, so Zoom and Position move
        /// only when code sets them.
        /// </summary>
        public double Zoom
        {
            get { return zoom; }
            set { zoom = value; Invalidate(); }
        }

        public PointLatLng Position
        {
            get { return position; }
            set { position = value; Invalidate(); }
        }

        double Weltgroesse
        {
            get { return 256 * Math.Pow(2, zoom); }
        }

        /// <summary>Web Mercator: the point in pixels of the whole world at the current zoom.</summary>
        PointF Welt(PointLatLng p)
        {
            double sin = Math.Sin(p.Lat * Math.PI / 180);
            double x = (p.Lng + 180) / 360 * Weltgroesse;
            double y = (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * Weltgroesse;
            return new PointF((float)x, (float)y);
        }

        /// <summary>
        /// This method is private and returns a Point here, where GMap.NET's control has a public
        /// FromLatLngToLocal that returns a GPoint.
        /// </summary>
        Point FromLatLngToLocal(PointLatLng p)
        {
            PointF punkt = Welt(p);
            PointF mitte = Welt(position);
            return new Point((int)Math.Round(punkt.X - mitte.X + Width / 2.0), (int)Math.Round(punkt.Y - mitte.Y + Height / 2.0));
        }

        /// <summary>The inverse of the drawing: the position that lies under the pixel x, y.</summary>
        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            PointF mitte = Welt(position);
            double wx = mitte.X + x - Width / 2.0;
            double wy = mitte.Y + y - Height / 2.0;
            double lng = wx / Weltgroesse * 360 - 180;
            double lat = Math.Atan(Math.Sinh(Math.PI - 2 * Math.PI * wy / Weltgroesse)) * 180 / Math.PI;
            return new PointLatLng(lat, lng);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (GMapOverlay overlay in Overlays)
            {
                foreach (GMapPolygon polygon in overlay.Polygons.Where(p => p.Points.Count > 2))
                {
                    Point[] punkte = polygon.Points.Select(FromLatLngToLocal).ToArray();
                    e.Graphics.FillPolygon(polygon.Fill, punkte);
                    e.Graphics.DrawPolygon(polygon.Stroke, punkte);
                }
            }
            foreach (GMapOverlay overlay in Overlays)
            {
                foreach (GMapMarker marker in overlay.Markers)
                {
                    marker.OnRender(e.Graphics, FromLatLngToLocal(marker.Position));
                }
            }
        }

        GMapMarker MarkerBei(Point punkt)
        {
            return Overlays.SelectMany(o => o.Markers).LastOrDefault(m => m.Bereich(FromLatLngToLocal(m.Position)).Contains(punkt));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            GMapMarker marker = MarkerBei(e.Location);
            if (marker != null && OnMarkerClick != null)
            {
                OnMarkerClick(marker, e);
            }
            base.OnMouseClick(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            GMapMarker marker = MarkerBei(e.Location);
            if (marker != null && OnMarkerDoubleClick != null)
            {
                OnMarkerDoubleClick(marker, e);
            }
            base.OnMouseDoubleClick(e);
        }
    }

    /// <summary>
    /// Unlike GMap.NET's overlay, this stub has no Routes collection and no visibility switch, so
    /// every overlay that is added gets drawn.
    /// </summary>
    public class GMapOverlay
    {
        GMapControl control;

        public GMapOverlay() : this(null)
        {
        }

        public GMapOverlay(string id)
        {
            Id = id;
            Markers = new ObservableCollection<GMapMarker>();
            Polygons = new ObservableCollection<GMapPolygon>();
            Markers.CollectionChanged += (s, e) =>
            {
                foreach (GMapMarker marker in e.NewItems ?? new GMapMarker[0])
                {
                    marker.Overlay = this;
                }
                Neuzeichnen();
            };
            Polygons.CollectionChanged += (s, e) => Neuzeichnen();
        }

        public string Id { get; private set; }
        public ObservableCollection<GMapMarker> Markers { get; private set; }
        public ObservableCollection<GMapPolygon> Polygons { get; private set; }

        internal GMapControl Control
        {
            get { return control; }
            set { control = value; Neuzeichnen(); }
        }

        internal void Neuzeichnen()
        {
            if (control != null)
            {
                control.Invalidate();
            }
        }
    }

    public class GMapPolygon
    {
        public GMapPolygon(List<PointLatLng> points, string name)
        {
            Points = points;
            Name = name;
            Fill = new SolidBrush(Color.FromArgb(60, Color.Blue));
            Stroke = new Pen(Color.Blue, 1);
        }

        public List<PointLatLng> Points { get; private set; }
        public string Name { get; private set; }
        public Brush Fill { get; set; }
        public Pen Stroke { get; set; }
    }

    public abstract class GMapMarker
    {
        PointLatLng position;

        protected GMapMarker(PointLatLng pos)
        {
            position = pos;
        }

        public PointLatLng Position
        {
            get { return position; }
            set
            {
                position = value;
                if (Overlay != null)
                {
                    Overlay.Neuzeichnen();
                }
            }
        }

        internal GMapOverlay Overlay { get; set; }

        /// <summary>The area the marker covers when its position is drawn at the given pixel.</summary>
        internal protected abstract Rectangle Bereich(Point punkt);

        internal protected abstract void OnRender(Graphics g, Point punkt);
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    /// <summary>
    /// GMap.NET defines many pin colours in this enum; the stub has only red.
    /// </summary>
    public enum GMarkerGoogleType
    {
        red
    }

    /// <summary>A pin whose tip stands on the position.</summary>
    public class GMarkerGoogle : GMapMarker
    {
        /// <summary>
        /// The type argument is ignored: the stub draws the same red pin from shapes, where
        /// GMap.NET's GMarkerGoogle draws a bitmap chosen by the type.
        /// </summary>
        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type) : base(p)
        {
        }

        internal protected override Rectangle Bereich(Point punkt)
        {
            return new Rectangle(punkt.X - 6, punkt.Y - 18, 13, 19);
        }

        internal protected override void OnRender(Graphics g, Point punkt)
        {
            Rectangle kopf = new Rectangle(punkt.X - 6, punkt.Y - 18, 12, 12);
            g.FillPolygon(Brushes.Red, new[] { new Point(punkt.X - 5, punkt.Y - 9), new Point(punkt.X + 5, punkt.Y - 9), punkt });
            g.FillEllipse(Brushes.Red, kopf);
            g.DrawEllipse(Pens.DarkRed, kopf);
        }
    }
}

namespace GMap.NET.WindowsForms.ToolTips
{
    /// <summary>Form.cs imports this namespace and uses nothing in it.</summary>
    public class GMapToolTip
    {
    }
}
