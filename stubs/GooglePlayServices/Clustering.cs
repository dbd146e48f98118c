// Stand-in for the Google Maps Android utils' clustering (not served here): the manager keeps its items and its renderer draws each as its own marker (no grouping), through the item callbacks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Com.Google.Maps.Android.Clustering.View;
using Com.Google.Maps.Android.Collections;
using AView = Android.Views.View;

namespace Com.Google.Maps.Android.Clustering
{
	public interface IClusterItem : IJavaObject
	{
		LatLng Position { get; }
		string Snippet { get; }
		string Title { get; }
	}

	public interface ICluster : IJavaObject
	{
		ICollection Items { get; }
		int Size { get; }
	}

	public class ClusterManager : Java.Lang.Object, GoogleMap.IOnCameraIdleListener, GoogleMap.IOnMarkerClickListener, GoogleMap.IOnInfoWindowClickListener
	{
		private readonly List<Java.Lang.Object> items = new List<Java.Lang.Object>();
		private IClusterRenderer renderer;
		private IOnClusterItemClickListener itemClick;
		private IOnClusterItemInfoWindowClickListener itemInfoWindowClick;

		public ClusterManager(Context context, GoogleMap map)
		{
			renderer = new DefaultClusterRenderer(context, map, this);
		}

		public MarkerManager MarkerManager { get; } = new MarkerManager();
		public MarkerManager.Collection MarkerCollection => MarkerManager.Markers;

		// A new renderer takes the old one's markers off the map and draws the items again.
		public IClusterRenderer Renderer
		{
			get => renderer;
			set
			{
				if (value != renderer)
					(renderer as DefaultClusterRenderer)?.Render(new Java.Lang.Object[0]);
				renderer = value;
				Cluster();
			}
		}

		public void AddItem(Java.Lang.Object item) => items.Add(item);
		public void RemoveItem(Java.Lang.Object item) => items.Remove(item);
		public void ClearItems() => items.Clear();
		public void Cluster() => (renderer as DefaultClusterRenderer)?.Render(items);

		// Nothing is grouped here, so no cluster is ever tapped.
		public void SetOnClusterClickListener(IOnClusterClickListener listener)
		{
		}

		public void SetOnClusterItemClickListener(IOnClusterItemClickListener listener) => itemClick = listener;
		public void SetOnClusterItemInfoWindowClickListener(IOnClusterItemInfoWindowClickListener listener) => itemInfoWindowClick = listener;

		public void OnCameraIdle() => Cluster();

		public bool OnMarkerClick(Marker marker) => ItemOf(marker) is Java.Lang.Object item && itemClick != null && itemClick.OnClusterItemClick(item);

		public void OnInfoWindowClick(Marker marker)
		{
			if (ItemOf(marker) is Java.Lang.Object item)
				itemInfoWindowClick?.OnClusterItemInfoWindowClick(item);
		}

		private Java.Lang.Object ItemOf(Marker marker) => (renderer as DefaultClusterRenderer)?.GetClusterItem(marker);

		public interface IOnClusterClickListener : IJavaObject
		{
			bool OnClusterClick(ICluster cluster);
		}

		public interface IOnClusterItemClickListener : IJavaObject
		{
			bool OnClusterItemClick(Java.Lang.Object item);
		}

		public interface IOnClusterItemInfoWindowClickListener : IJavaObject
		{
			void OnClusterItemInfoWindowClick(Java.Lang.Object item);
		}
	}
}

namespace Com.Google.Maps.Android.Clustering.View
{
	public interface IClusterRenderer : IJavaObject
	{
	}

	public class DefaultClusterRenderer : Java.Lang.Object, IClusterRenderer
	{
		private readonly GoogleMap map;
		private readonly Dictionary<Java.Lang.Object, Marker> markers = new Dictionary<Java.Lang.Object, Marker>();

		public DefaultClusterRenderer(Context context, GoogleMap map, ClusterManager clusterManager)
		{
			this.map = map;
		}

		protected DefaultClusterRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Marker GetMarker(Java.Lang.Object clusterItem) => clusterItem != null && markers.TryGetValue(clusterItem, out var marker) ? marker : null;

		public Java.Lang.Object GetClusterItem(Marker marker) => markers.FirstOrDefault(p => p.Value == marker).Key;

		protected virtual int GetColor(int clusterSize) => unchecked((int)0xFF0099CC);

		protected virtual bool ShouldRenderAsCluster(ICluster cluster) => cluster.Size >= 4;

		// The marker's title is the item's title, else its snippet.
		protected virtual void OnBeforeClusterItemRendered(Java.Lang.Object item, MarkerOptions markerOptions)
		{
			var clusterItem = (IClusterItem)item;
			markerOptions.Title = clusterItem.Title ?? clusterItem.Snippet;
			markerOptions.Snippet = clusterItem.Title == null ? null : clusterItem.Snippet;
		}

		protected virtual void OnBeforeClusterRendered(ICluster cluster, MarkerOptions markerOptions)
		{
		}

		protected virtual void OnClusterItemRendered(Java.Lang.Object clusterItem, Marker marker)
		{
		}

		protected virtual void OnClusterRendered(ICluster cluster, Marker marker)
		{
		}

		// Drops the markers of items gone (or taken off the map) and draws the items that have none.
		internal void Render(ICollection<Java.Lang.Object> items)
		{
			foreach (var gone in markers.Where(p => !items.Contains(p.Key) || !map.Markers.Contains(p.Value)).ToList())
			{
				gone.Value.Remove();
				markers.Remove(gone.Key);
			}
			foreach (var item in items.Where(i => !markers.ContainsKey(i)).ToList())
			{
				var options = new MarkerOptions().SetPosition(((IClusterItem)item).Position);
				OnBeforeClusterItemRendered(item, options);
				OnClusterItemRendered(item, markers[item] = map.AddMarker(options));
			}
		}
	}
}

namespace Com.Google.Maps.Android.Collections
{
	// Gives each marker's info window from its collection's adapter; the cluster manager's one collection holds them all here.
	public class MarkerManager : Java.Lang.Object, GoogleMap.IInfoWindowAdapter
	{
		internal MarkerManager()
		{
		}

		internal Collection Markers { get; } = new Collection();

		public AView GetInfoContents(Marker marker) => Markers.Adapter?.GetInfoContents(marker);
		public AView GetInfoWindow(Marker marker) => Markers.Adapter?.GetInfoWindow(marker);

		public class Collection : Java.Lang.Object
		{
			internal GoogleMap.IInfoWindowAdapter Adapter;

			public void SetOnInfoWindowAdapter(GoogleMap.IInfoWindowAdapter adapter) => Adapter = adapter;
		}
	}
}
