// Stand-in for Xamarin.GooglePlayServices.Maps (Android.Gms.Maps, Android.Gms.Maps.Model) and the
// Android.Gms.Common namespace the app imports: GoogleMap, SupportMapFragment, IOnMapReadyCallback,
// CameraUpdateFactory, UiSettings, LatLng, LatLngBounds, MarkerOptions/Marker,
// PolylineOptions/Polyline, BitmapDescriptorFactory.
//
// No tiles are drawn: a GoogleMap records what the app puts on it. Its markers, polylines and
// every camera move are kept (stand-in only, read-only: GoogleMap.Markers, Polylines,
// CameraMoves; CameraPosition is the last move) and the map fragment's view lists them as text
// rows: the map type and camera, one row per marker (a tap on it shows its info window, as a
// tap on a marker does) and per polyline, and the info window shown (the adapter's view, else
// the marker's title; a tap on it reaches IOnInfoWindowClickListener). GetMapAsync answers
// OnMapReady on the UI thread once the fragment has its view. A camera update fitting bounds
// works out the zoom from the map's size (the screen's before the first layout), 256 dp tiles.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Common
{
    /// <summary>Placeholder for the namespace the app imports; the app calls none of its members.</summary>
    public sealed class GoogleApiAvailability : Java.Lang.Object
    {
        private GoogleApiAvailability() { }
    }
}

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback : IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public sealed class UiSettings : Java.Lang.Object
    {
        internal UiSettings() { }

        public bool CompassEnabled { get; set; } = true;
        public bool MyLocationButtonEnabled { get; set; } = true;
        public bool ZoomControlsEnabled { get; set; }
    }

    /// <summary>A camera change: a function of the current camera and the map's size in dp.</summary>
    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(Func<CameraPosition, double, double, CameraPosition> apply) => Apply = apply;

        internal Func<CameraPosition, double, double, CameraPosition> Apply { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLng(LatLng latLng) => new CameraUpdate((camera, w, h) => new CameraPosition(latLng, camera.Zoom));

        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate((camera, w, h) => new CameraPosition(latLng, zoom));

        /// <summary>Centres the bounds and takes the largest zoom at which they fit inside the map less <paramref name="padding"/> pixels each side.</summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) => new CameraUpdate((camera, w, h) =>
        {
            double density = Android.Host.Phone.Density, pad = padding / density;
            double Mercator(double latitude) => Math.Log(Math.Tan(Math.PI / 4 + latitude * Math.PI / 360));
            double lngSpan = bounds.Northeast.Longitude - bounds.Southwest.Longitude;
            double ySpan = Mercator(bounds.Northeast.Latitude) - Mercator(bounds.Southwest.Latitude);
            double zoomX = lngSpan <= 0 ? 21 : Math.Log2(Math.Max(1, w - 2 * pad) * 360 / (256 * lngSpan));
            double zoomY = ySpan <= 0 ? 21 : Math.Log2(Math.Max(1, h - 2 * pad) * 2 * Math.PI / (256 * ySpan));
            return new CameraPosition(bounds.Center, (float)Math.Max(2, Math.Min(21, Math.Min(zoomX, zoomY))));
        });
    }

    public sealed partial class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;
        public const int MapTypeSatellite = 2;

        private readonly List<Marker> markers = new List<Marker>();
        private readonly List<Polyline> polylines = new List<Polyline>();
        private readonly List<CameraPosition> cameraMoves = new List<CameraPosition>();
        private IInfoWindowAdapter infoWindowAdapter;
        private IOnInfoWindowClickListener infoWindowClickListener;
        private int mapType = MapTypeNormal;
        private bool myLocationEnabled;

        internal GoogleMap() { }

        /// <summary>Stand-in only: the view that lists the map (the map fragment's), refreshed on each change.</summary>
        internal MapRows Rows { get; set; }

        public UiSettings UiSettings { get; } = new UiSettings();

        public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0), 2);

        public int MapType
        {
            get => mapType;
            set
            {
                mapType = value;
                Rows?.Refresh();
            }
        }

        public bool MyLocationEnabled
        {
            get => myLocationEnabled;
            set
            {
                myLocationEnabled = value;
                Rows?.Refresh();
            }
        }

        /// <summary>Stand-in only: the markers on the map, oldest first.</summary>
        public IReadOnlyList<Marker> Markers => markers.ToList();

        /// <summary>Stand-in only: the polylines on the map, oldest first.</summary>
        public IReadOnlyList<Polyline> Polylines => polylines.ToList();

        /// <summary>Stand-in only: every camera position the app moved or animated to, oldest first.</summary>
        public IReadOnlyList<CameraPosition> CameraMoves => cameraMoves.ToList();

        internal Marker InfoWindowMarker { get; private set; }
        internal View InfoWindow { get; private set; }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(this, options);
            markers.Add(marker);
            Rows?.Refresh();
            return marker;
        }

        public Polyline AddPolyline(PolylineOptions options)
        {
            var polyline = new Polyline(this, options);
            polylines.Add(polyline);
            Rows?.Refresh();
            return polyline;
        }

        public void Clear()
        {
            markers.Clear();
            polylines.Clear();
            (InfoWindowMarker, InfoWindow) = (null, null);
            Rows?.Refresh();
        }

        public void AnimateCamera(CameraUpdate update) => Move(update);

        /// <summary>The camera goes there at once; the callback hears it finished after the current work.</summary>
        public void AnimateCamera(CameraUpdate update, int durationMs, ICancelableCallback callback)
        {
            Move(update);
            if (callback != null)
                Looper.MainLooper.Post(callback.OnFinish, Math.Max(0, durationMs), this);
        }

        private void Move(CameraUpdate update)
        {
            double density = Android.Host.Phone.Density;
            View view = Rows;
            double width = (view?.Width > 0 ? view.Width : Android.Host.Phone.ScreenWidth) / density;
            double height = (view?.Height > 0 ? view.Height : Android.Host.Phone.ScreenHeight) / density;
            CameraPosition = update.Apply(CameraPosition, width, height);
            cameraMoves.Add(CameraPosition);
            Rows?.Refresh();
        }

        public void SetInfoWindowAdapter(IInfoWindowAdapter adapter) => infoWindowAdapter = adapter;

        public void SetOnInfoWindowClickListener(IOnInfoWindowClickListener listener) => infoWindowClickListener = listener;

        internal void Remove(Polyline polyline)
        {
            polylines.Remove(polyline);
            Rows?.Refresh();
        }

        /// <summary>The marker's info window: the adapter's window, else its contents, else a text of the marker's title.</summary>
        internal void ShowInfoWindow(Marker marker)
        {
            if (!markers.Contains(marker))
                return;
            View window = infoWindowAdapter?.GetInfoWindow(marker) ?? infoWindowAdapter?.GetInfoContents(marker);
            if (window == null && !string.IsNullOrEmpty(marker.Title))
                window = new TextView(Rows?.Context ?? Android.App.Application.Context) { Text = marker.Title };
            (InfoWindowMarker, InfoWindow) = window == null ? (null, null) : (marker, window);
            Rows?.Refresh();
        }

        internal void ClickInfoWindow() => infoWindowClickListener?.OnInfoWindowClick(InfoWindowMarker);

        internal string TypeName => mapType == MapTypeSatellite ? "satellite" : mapType == MapTypeNormal ? "normal" : "type " + mapType;

        public interface IInfoWindowAdapter : IJavaObject
        {
            View GetInfoContents(Marker marker);

            View GetInfoWindow(Marker marker);
        }

        public interface IOnInfoWindowClickListener : IJavaObject
        {
            void OnInfoWindowClick(Marker marker);
        }

        public interface ICancelableCallback : IJavaObject
        {
            void OnFinish();
        }
    }

    /// <summary>The map fragment's view: what the map holds, as rows of text (see the top of this file).</summary>
    internal sealed class MapRows : LinearLayout
    {
        private readonly GoogleMap map;

        internal MapRows(Context context, GoogleMap map) : base(context)
        {
            this.map = map;
            Orientation = Orientation.Vertical;
            Refresh();
        }

        private static string At(LatLng point) => point.Latitude.ToString("0.00000", CultureInfo.InvariantCulture) + "," + point.Longitude.ToString("0.00000", CultureInfo.InvariantCulture);

        internal void Refresh()
        {
            foreach (View child in Children.ToList())
                RemoveView(child);
            CameraPosition camera = map.CameraPosition;
            AddView(new TextView(Context) { Text = "Map (" + map.TypeName + ") at " + At(camera.Target) + " zoom " + camera.Zoom.ToString("0.#", CultureInfo.InvariantCulture) + (map.MyLocationEnabled ? ", my location shown" : "") });
            foreach (Marker marker in map.Markers)
            {
                var row = new TextView(Context) { Text = "Marker" + (string.IsNullOrEmpty(marker.Title) ? "" : " \"" + marker.Title + "\"") + " at " + At(marker.Position) + (marker.Icon != null ? " (" + marker.Icon.Description + ")" : "") };
                row.Click += (sender, e) => marker.ShowInfoWindow();
                AddView(row);
            }
            foreach (Polyline polyline in map.Polylines)
                AddView(new TextView(Context) { Text = "Polyline #" + ((uint)polyline.Color).ToString("x8", CultureInfo.InvariantCulture) + " of " + polyline.Points.Count + (polyline.Points.Count == 1 ? " point" : " points") });
            if (map.InfoWindow is View window)
            {
                var frame = new FrameLayout(Context);
                window.Parent?.RemoveView(window);
                frame.AddView(window);
                frame.Click += (sender, e) => map.ClickInfoWindow();
                AddView(frame);
            }
        }
    }

    /// <summary>A fragment showing a GoogleMap (see the top of this file).</summary>
    public partial class SupportMapFragment : AndroidX.Fragment.App.Fragment
    {
        private readonly GoogleMap map = new GoogleMap();
        private readonly List<IOnMapReadyCallback> waiting = new List<IOnMapReadyCallback>();

        public SupportMapFragment() { }

        protected SupportMapFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>OnMapReady on the UI thread once the fragment has its view (after the current work).</summary>
        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            if (map.Rows != null)
                Looper.MainLooper.Post(() => callback.OnMapReady(map), 0, this);
            else
                waiting.Add(callback);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            map.Rows = new MapRows(inflater.Context, map);
            foreach (IOnMapReadyCallback callback in waiting.ToList())
                Looper.MainLooper.Post(() => callback.OnMapReady(map), 0, this);
            waiting.Clear();
            return map.Rows;
        }

        public override void OnDestroyView() => map.Rows = null;
    }
}

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) =>
            (Latitude, Longitude) = (Math.Max(-90, Math.Min(90, latitude)), longitude >= -180 && longitude < 180 ? longitude : ((longitude - 180) % 360 + 360) % 360 - 180);

        public double Latitude { get; }
        public double Longitude { get; }

        public override bool Equals(object obj) => obj is LatLng other && other.Latitude == Latitude && other.Longitude == Longitude;
        public override int GetHashCode() => HashCode.Combine(Latitude, Longitude);
        public override string ToString() => "lat/lng: (" + Latitude.ToString(CultureInfo.InvariantCulture) + "," + Longitude.ToString(CultureInfo.InvariantCulture) + ")";
    }

    public sealed class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast) => (Southwest, Northeast) = (southwest, northeast);

        public LatLng Southwest { get; }
        public LatLng Northeast { get; }
        public LatLng Center => new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);

        public sealed class Builder : Java.Lang.Object
        {
            private double south = double.PositiveInfinity, north = double.NegativeInfinity, west = double.PositiveInfinity, east = double.NegativeInfinity;

            public Builder() { }

            public Builder Include(LatLng point)
            {
                (south, north) = (Math.Min(south, point.Latitude), Math.Max(north, point.Latitude));
                (west, east) = (Math.Min(west, point.Longitude), Math.Max(east, point.Longitude));
                return this;
            }

            public LatLngBounds Build() => double.IsInfinity(south) ? throw new Java.Lang.IllegalStateException("no included points") : new LatLngBounds(new LatLng(south, west), new LatLng(north, east));
        }
    }

    public sealed class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom) => (Target, Zoom) = (target, zoom);

        public LatLng Target { get; }
        public float Zoom { get; }

        public override string ToString() => "CameraPosition{target=" + Target + ", zoom=" + Zoom.ToString(CultureInfo.InvariantCulture) + "}";
    }

    public sealed class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(string description) => Description = description;

        /// <summary>Stand-in only: which picture it is ("hue 120", "drawable/arrow").</summary>
        internal string Description { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public const float HueRed = 0f;
        public const float HueGreen = 120f;
        public const float HueBlue = 240f;

        public static BitmapDescriptor DefaultMarker(float hue) => new BitmapDescriptor("hue " + hue.ToString(CultureInfo.InvariantCulture));

        public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor(Android.Content.Res.AppResources.Describe(resourceId));
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        public MarkerOptions() { }

        internal LatLng Position { get; private set; }
        internal BitmapDescriptor Icon { get; private set; }
        internal string Title { get; private set; }
        internal (float u, float v) AnchorPoint { get; private set; } = (0.5f, 1f);

        public MarkerOptions SetPosition(LatLng latlng)
        {
            Position = latlng;
            return this;
        }

        public MarkerOptions SetIcon(BitmapDescriptor iconDescriptor)
        {
            Icon = iconDescriptor;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public MarkerOptions Anchor(float u, float v)
        {
            AnchorPoint = (u, v);
            return this;
        }
    }

    public sealed class Marker : Java.Lang.Object
    {
        private readonly Android.Gms.Maps.GoogleMap map;
        private LatLng position;
        private string title;

        internal Marker(Android.Gms.Maps.GoogleMap map, MarkerOptions options)
        {
            this.map = map;
            position = options.Position ?? throw new Java.Lang.IllegalArgumentException("no position in marker options");
            (title, Icon, Anchor) = (options.Title, options.Icon, options.AnchorPoint);
        }

        internal BitmapDescriptor Icon { get; }
        internal (float u, float v) Anchor { get; }
        internal (float u, float v) InfoWindowAnchor { get; private set; } = (0.5f, 0f);

        public float Rotation { get; set; }

        public LatLng Position
        {
            get => position;
            set
            {
                position = value;
                map.Rows?.Refresh();
            }
        }

        public string Title
        {
            get => title;
            set
            {
                title = value;
                map.Rows?.Refresh();
            }
        }

        public void SetInfoWindowAnchor(float anchorU, float anchorV) => InfoWindowAnchor = (anchorU, anchorV);

        public void ShowInfoWindow() => map.ShowInfoWindow(this);
    }

    public sealed class PolylineOptions : Java.Lang.Object
    {
        internal List<LatLng> Points { get; } = new List<LatLng>();
        internal int Color { get; private set; } = unchecked((int)0xff000000);

        public PolylineOptions() { }

        public PolylineOptions Add(LatLng point)
        {
            Points.Add(point);
            return this;
        }

        public PolylineOptions InvokeColor(int color)
        {
            Color = color;
            return this;
        }
    }

    public sealed class Polyline : Java.Lang.Object
    {
        private readonly Android.Gms.Maps.GoogleMap map;

        internal Polyline(Android.Gms.Maps.GoogleMap map, PolylineOptions options) => (this.map, Points, Color) = (map, options.Points.ToList(), options.Color);

        public IList<LatLng> Points { get; }
        public int Color { get; }

        public void Remove() => map.Remove(this);
    }
}
