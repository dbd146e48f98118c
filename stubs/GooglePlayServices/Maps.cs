// Stand-in for Google Play services maps (not served here): no rendering; a map keeps its markers, camera, listeners and adapters, and the phone's host taps its markers.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Phone")]

namespace Android.Gms.Common
{
	public class GooglePlayServicesNotAvailableException : Java.Lang.Exception
	{
	}

	public class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0;
	}

	// The phone has Play services.
	public class GoogleApiAvailability : Java.Lang.Object
	{
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

		public virtual int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
	}
}

namespace Android.Gms.Maps
{
	public interface IOnMapReadyCallback : IJavaObject
	{
		void OnMapReady(GoogleMap googleMap);
	}

	public static class MapsInitializer
	{
		public static int Initialize(Context context) => 0;
	}

	[Register("com/google/android/gms/maps/MapView", DoNotGenerateAcw = true)]
	public class MapView : FrameLayout
	{
		public MapView(Context context) : base(context)
		{
		}

		public MapView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		internal GoogleMap Map { get; } = new GoogleMap();

		// The map is ready after what is queued on the UI thread, as on the phone.
		public void GetMapAsync(IOnMapReadyCallback callback)
		{
			if (Looper.MainLooper == null)
				callback.OnMapReady(Map);
			else
				new Handler(Looper.MainLooper).Post(() => callback.OnMapReady(Map));
		}

		public void OnCreate(Bundle savedInstanceState)
		{
		}

		public void OnResume()
		{
		}

		public void OnPause()
		{
		}

		public void OnDestroy()
		{
		}

		public void OnLowMemory()
		{
		}

		public void OnSaveInstanceState(Bundle outState)
		{
		}
	}

	public class UiSettings : Java.Lang.Object
	{
		public bool CompassEnabled { get; set; }
		public bool MyLocationButtonEnabled { get; set; }
		public bool ZoomControlsEnabled { get; set; }
	}

	public sealed class CameraUpdate : Java.Lang.Object
	{
		internal readonly Func<CameraPosition, CameraPosition> Apply;

		internal CameraUpdate(Func<CameraPosition, CameraPosition> apply) => Apply = apply;
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition) => new CameraUpdate(_ => cameraPosition);
		public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(_ => new CameraPosition(latLng, zoom));
		public static CameraUpdate ZoomTo(float zoom) => new CameraUpdate(c => new CameraPosition(c.Target, zoom));
		public static CameraUpdate ZoomIn() => new CameraUpdate(c => new CameraPosition(c.Target, c.Zoom + 1));
		public static CameraUpdate ZoomOut() => new CameraUpdate(c => new CameraPosition(c.Target, c.Zoom - 1));

		// Centres the bounds at the largest zoom (2 to 21) that fits them, less the padding, on the phone's screen.
		public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) => new CameraUpdate(_ =>
		{
			var (x1, y1) = Projection.World(bounds.Southwest, 0);
			var (x2, y2) = Projection.World(bounds.Northeast, 0);
			var screen = Projection.Screen;
			var zoom = Math.Log(Math.Min((screen.WidthPixels - 2 * padding) / Math.Max(x2 - x1, 1e-9), (screen.HeightPixels - 2 * padding) / Math.Max(y1 - y2, 1e-9)), 2);
			return new CameraPosition(Projection.FromWorld((x1 + x2) / 2, (y1 + y2) / 2, 0), (float)Math.Max(2, Math.Min(21, zoom)));
		});
	}

	// Web Mercator over the phone's screen, the camera's target at its centre, as the camera stood when it was taken.
	public class Projection : Java.Lang.Object
	{
		private readonly CameraPosition camera;

		internal Projection(CameraPosition camera) => this.camera = camera;

		internal static DisplayMetrics Screen { get; } = new DisplayMetrics();

		internal static (double X, double Y) World(LatLng point, double zoom)
		{
			var scale = 256 * Math.Pow(2, zoom);
			var sin = Math.Sin(point.Latitude * Math.PI / 180);
			return ((point.Longitude + 180) / 360 * scale, (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * scale);
		}

		internal static LatLng FromWorld(double x, double y, double zoom)
		{
			var scale = 256 * Math.Pow(2, zoom);
			return new LatLng(90 - 360 * Math.Atan(Math.Exp((y / scale - 0.5) * 2 * Math.PI)) / Math.PI, x / scale * 360 - 180);
		}

		public Point ToScreenLocation(LatLng location)
		{
			var (x, y) = World(location, camera.Zoom);
			var (cx, cy) = World(camera.Target, camera.Zoom);
			return new Point((int)Math.Round(x - cx + Screen.WidthPixels / 2.0), (int)Math.Round(y - cy + Screen.HeightPixels / 2.0));
		}

		public LatLng FromScreenLocation(Point point)
		{
			var (cx, cy) = World(camera.Target, camera.Zoom);
			return FromWorld(cx + point.X - Screen.WidthPixels / 2.0, cy + point.Y - Screen.HeightPixels / 2.0, camera.Zoom);
		}
	}

	// Camera moves end at once (the idle listener hears of each); the phone's host taps markers, their info windows and the map.
	public class GoogleMap : Java.Lang.Object
	{
		private readonly List<Marker> markers = new List<Marker>();
		private IOnMarkerClickListener markerClick;
		private IOnMapClickListener mapClick;
		private IOnCameraIdleListener cameraIdle;
		private IOnInfoWindowClickListener infoWindowClick;
		private IInfoWindowAdapter infoWindowAdapter;

		internal GoogleMap()
		{
		}

		public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0), 2);
		public UiSettings UiSettings { get; } = new UiSettings();
		public bool MyLocationEnabled { get; set; }
		public Projection Projection => new Projection(CameraPosition);
		internal IReadOnlyList<Marker> Markers => markers;
		// The marker whose info window is open, with the view its adapter gave (null for the default window).
		internal (Marker Marker, View View) InfoWindow { get; private set; }

		public Marker AddMarker(MarkerOptions options)
		{
			var marker = new Marker(this, options);
			markers.Add(marker);
			return marker;
		}

		internal void Remove(Marker marker)
		{
			markers.Remove(marker);
			if (InfoWindow.Marker == marker)
				InfoWindow = default;
		}

		public void Clear()
		{
			markers.Clear();
			InfoWindow = default;
		}

		public void MoveCamera(CameraUpdate update)
		{
			CameraPosition = update.Apply(CameraPosition);
			cameraIdle?.OnCameraIdle();
		}

		public void AnimateCamera(CameraUpdate update) => AnimateCamera(update, null);

		public void AnimateCamera(CameraUpdate update, ICancelableCallback callback)
		{
			MoveCamera(update);
			callback?.OnFinish();
		}

		public void SetPadding(int left, int top, int right, int bottom)
		{
		}

		public void SetOnMarkerClickListener(IOnMarkerClickListener listener) => markerClick = listener;
		public void SetOnMapClickListener(IOnMapClickListener listener) => mapClick = listener;
		public void SetOnCameraIdleListener(IOnCameraIdleListener listener) => cameraIdle = listener;
		public void SetOnInfoWindowClickListener(IOnInfoWindowClickListener listener) => infoWindowClick = listener;
		public void SetInfoWindowAdapter(IInfoWindowAdapter adapter) => infoWindowAdapter = adapter;

		internal void ShowInfoWindow(Marker marker) =>
			InfoWindow = (marker, infoWindowAdapter?.GetInfoWindow(marker) ?? infoWindowAdapter?.GetInfoContents(marker));

		internal bool TapMarker(string title) => TapMarker(markers.First(m => m.Title == title));

		// Unless the listener takes the tap, the camera centres on the marker and its info window opens. True when taken.
		internal bool TapMarker(Marker marker)
		{
			if (markerClick?.OnMarkerClick(marker) == true)
				return true;
			AnimateCamera(new CameraUpdate(c => new CameraPosition(marker.Position, c.Zoom)));
			marker.ShowInfoWindow();
			return false;
		}

		internal void TapInfoWindow() => infoWindowClick?.OnInfoWindowClick(InfoWindow.Marker);

		internal void TapMap(LatLng point) => mapClick?.OnMapClick(point);

		public interface ICancelableCallback : IJavaObject
		{
			void OnCancel();
			void OnFinish();
		}

		public interface IInfoWindowAdapter : IJavaObject
		{
			View GetInfoContents(Marker marker);
			View GetInfoWindow(Marker marker);
		}

		public interface IOnCameraIdleListener : IJavaObject
		{
			void OnCameraIdle();
		}

		public interface IOnInfoWindowClickListener : IJavaObject
		{
			void OnInfoWindowClick(Marker marker);
		}

		public interface IOnMapClickListener : IJavaObject
		{
			void OnMapClick(LatLng point);
		}

		public interface IOnMarkerClickListener : IJavaObject
		{
			bool OnMarkerClick(Marker marker);
		}
	}
}

namespace Android.Gms.Maps.Model
{
	public class LatLng : Java.Lang.Object
	{
		public LatLng(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }
		public double Longitude { get; }
	}

	public sealed class LatLngBounds : Java.Lang.Object
	{
		internal LatLng Southwest, Northeast;

		public sealed class Builder : Java.Lang.Object
		{
			private readonly List<LatLng> points = new List<LatLng>();

			public Builder Include(LatLng point)
			{
				points.Add(point);
				return this;
			}

			public LatLngBounds Build() => points.Count == 0
				? throw new Java.Lang.IllegalStateException("no included points")
				: new LatLngBounds
				{
					Southwest = new LatLng(points.Min(p => p.Latitude), points.Min(p => p.Longitude)),
					Northeast = new LatLng(points.Max(p => p.Latitude), points.Max(p => p.Longitude)),
				};
		}
	}

	public sealed class CameraPosition : Java.Lang.Object
	{
		internal CameraPosition(LatLng target, float zoom)
		{
			Target = target;
			Zoom = zoom;
		}

		internal LatLng Target { get; }
		public float Zoom { get; }

		public static CameraPosition FromLatLngZoom(LatLng target, float zoom) => new CameraPosition(target, zoom);
	}

	// A marker's image: a bitmap, or a drawable resource.
	public sealed class BitmapDescriptor : Java.Lang.Object
	{
		internal Bitmap Bitmap;
		internal int ResourceId;
	}

	public static class BitmapDescriptorFactory
	{
		public static BitmapDescriptor FromBitmap(Bitmap image) => new BitmapDescriptor { Bitmap = image };
		public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor { ResourceId = resourceId };
	}

	public sealed class MarkerOptions : Java.Lang.Object
	{
		internal LatLng Position;
		internal BitmapDescriptor Icon;
		internal string Title, Snippet;

		public MarkerOptions SetPosition(LatLng latlng)
		{
			Position = latlng;
			return this;
		}

		public MarkerOptions SetIcon(BitmapDescriptor icon)
		{
			Icon = icon;
			return this;
		}
	}

	public sealed class Marker : Java.Lang.Object
	{
		private static int count;
		private readonly GoogleMap map;

		internal Marker(GoogleMap map, MarkerOptions options)
		{
			this.map = map;
			Id = "m" + count++;
			Position = options.Position;
			Icon = options.Icon;
			Title = options.Title;
			Snippet = options.Snippet;
		}

		public string Id { get; }
		public LatLng Position { get; }
		public Java.Lang.Object Tag { get; set; }
		internal BitmapDescriptor Icon { get; private set; }
		internal string Title { get; }
		internal string Snippet { get; }

		public void SetIcon(BitmapDescriptor icon) => Icon = icon;
		public void Remove() => map.Remove(this);
		public void ShowInfoWindow() => map.ShowInfoWindow(this);
	}
}
