// Stand-in for Google Play services Maps: a map fragment whose map records its markers and
// camera; nothing is drawn (the fragment's view is a MapView showing that map).
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Gms.Maps
{
	public partial interface IOnMapReadyCallback : IJavaObject
	{
		void OnMapReady (GoogleMap googleMap);
	}

	public sealed partial class GoogleMap : Java.Lang.Object
	{
		public const int MapTypeNormal = 1;
		readonly List<Model.Marker> markers = new List<Model.Marker> ();

		public int MapType { get; set; }
		public bool MyLocationEnabled { get; set; }
		public UiSettings UiSettings { get; } = new UiSettings ();
		public Model.CameraPosition CameraPosition { get; private set; }
		public IReadOnlyList<Model.Marker> Markers => markers;
		public IInfoWindowAdapter InfoWindowAdapter { get; private set; }
		public IOnInfoWindowClickListener InfoWindowClickListener { get; private set; }
		public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;

		public Model.Marker AddMarker (Model.MarkerOptions options)
		{
			var m = new Model.Marker (options);
			markers.Add (m);
			return m;
		}
		public void Clear () => markers.Clear ();
		/// <summary>
		/// The camera jumps to the new position at once, with no animation, unlike the real map,
		/// whose camera moves over time.
		/// </summary>
		public void AnimateCamera (CameraUpdate update) => CameraPosition = update.Position;
		public void SetInfoWindowAdapter (IInfoWindowAdapter adapter) => InfoWindowAdapter = adapter;
		public void SetOnInfoWindowClickListener (IOnInfoWindowClickListener listener) => InfoWindowClickListener = listener;

		/// <summary>A tap on a marker's info window.</summary>
		public void ClickInfoWindow (Model.Marker marker)
		{
			InfoWindowClickListener?.OnInfoWindowClick (marker);
			InfoWindowClick?.Invoke (this, new InfoWindowClickEventArgs (marker));
		}

		public partial interface IInfoWindowAdapter : IJavaObject
		{
			View GetInfoContents (Model.Marker marker);
			View GetInfoWindow (Model.Marker marker);
		}
		public partial interface IOnInfoWindowClickListener : IJavaObject { void OnInfoWindowClick (Model.Marker marker); }
		public class InfoWindowClickEventArgs : EventArgs { public InfoWindowClickEventArgs (Model.Marker marker) { Marker = marker; } public Model.Marker Marker { get; } }
	}

	public sealed partial class UiSettings : Java.Lang.Object
	{
		public bool ZoomControlsEnabled { get; set; }
		public bool CompassEnabled { get; set; }
	}

	public sealed partial class CameraUpdate : Java.Lang.Object
	{
		internal Model.CameraPosition Position { get; set; }
	}

	public sealed partial class CameraUpdateFactory : Java.Lang.Object
	{
		public static CameraUpdate NewCameraPosition (Model.CameraPosition cameraPosition) => new CameraUpdate { Position = cameraPosition };
	}

	public partial class SupportMapFragment : AndroidX.Fragment.App.Fragment
	{
		readonly GoogleMap map = new GoogleMap ();
		public SupportMapFragment () { }
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => new MapView (Context, map);
		public void GetMapAsync (IOnMapReadyCallback callback) => Android.App.ActivityThread.Post (() => callback.OnMapReady (map));
	}

	public partial class MapView : Android.Widget.FrameLayout
	{
		readonly GoogleMap map = new GoogleMap ();
		internal MapView (Context context, GoogleMap map) : base (context) { this.map = map; }
		/// <summary>The map this view shows (for the host, which prints its markers).</summary>
		public GoogleMap Map => map;
	}
}

namespace Android.Gms.Maps.Model
{
	public sealed partial class LatLng : Java.Lang.Object
	{
		public LatLng (double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		public double Latitude { get; }
		public double Longitude { get; }
		public override string ToString () => $"lat/lng: ({Latitude},{Longitude})";
	}

	public sealed partial class CameraPosition : Java.Lang.Object
	{
		public CameraPosition (LatLng target, float zoom, float tilt, float bearing) { Target = target; Zoom = zoom; Tilt = tilt; Bearing = bearing; }
		public LatLng Target { get; }
		public float Zoom { get; }
		public float Tilt { get; }
		public float Bearing { get; }

		public sealed partial class Builder : Java.Lang.Object
		{
			LatLng target;
			float zoom, tilt, bearing;
			public Builder Target (LatLng location) { target = location; return this; }
			public Builder Zoom (float zoom) { this.zoom = zoom; return this; }
			public CameraPosition Build () => new CameraPosition (target, zoom, tilt, bearing);
		}
	}

	public sealed partial class BitmapDescriptor : Java.Lang.Object { }

	public sealed partial class BitmapDescriptorFactory : Java.Lang.Object
	{
		/// <summary>
		/// The bitmap is dropped, so the descriptor carries no image, unlike the real factory.
		/// </summary>
		public static BitmapDescriptor FromBitmap (Android.Graphics.Bitmap image) => new BitmapDescriptor ();
	}

	public sealed partial class MarkerOptions : Java.Lang.Object
	{
		public LatLng Position { get; private set; }
		public string Title { get; private set; }
		public string Snippet { get; private set; }
		public MarkerOptions SetPosition (LatLng latlng) { Position = latlng; return this; }
		public MarkerOptions SetTitle (string title) { Title = title; return this; }
		/// <summary>
		/// The icon is ignored here, unlike the real MarkerOptions, which keeps it for the marker.
		/// </summary>
		public MarkerOptions SetIcon (BitmapDescriptor icon) => this;
		public MarkerOptions InvokeZIndex (float zIndex) => this;
	}

	public sealed partial class Marker : Java.Lang.Object
	{
		static int nextId;
		internal Marker (MarkerOptions options) { Position = options.Position; Title = options.Title; Snippet = options.Snippet; Id = "m" + Interlocked.Increment (ref nextId); }
		public string Id { get; }
		public LatLng Position { get; set; }
		public string Title { get; set; }
		public string Snippet { get; set; }
	}
}
