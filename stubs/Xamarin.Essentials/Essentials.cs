// Stand-in for Xamarin.Essentials' device side (the served package's netstandard build throws off a device): connectivity
// from this machine's network, secure storage in the app's private preferences, every permission granted, the phone
// stand-in's UI thread, and no location fix (the phone has no GPS).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Essentials
{
	public enum NetworkAccess
	{
		Unknown,
		None,
		Local,
		ConstrainedInternet,
		Internet
	}

	public enum ConnectionProfile
	{
		Unknown,
		Bluetooth,
		Cellular,
		Ethernet,
		WiFi
	}

	public class ConnectivityChangedEventArgs : EventArgs
	{
		public ConnectivityChangedEventArgs(NetworkAccess access, IEnumerable<ConnectionProfile> connectionProfiles)
		{
			NetworkAccess = access;
			ConnectionProfiles = connectionProfiles;
		}

		public NetworkAccess NetworkAccess { get; }
		public IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
	}

	// Internet while a network interface is up; the loopback one (the back end runs on this machine) counts unless it is
	// down, as Linux reports its state unknown.
	public static class Connectivity
	{
		static EventHandler<ConnectivityChangedEventArgs> changed;

		public static NetworkAccess NetworkAccess => NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up
			|| n.NetworkInterfaceType == NetworkInterfaceType.Loopback && n.OperationalStatus != OperationalStatus.Down)
			? NetworkAccess.Internet : NetworkAccess.None;

		public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
		{
			add { if (changed == null) NetworkChange.NetworkAvailabilityChanged += OnChanged; changed += value; }
			remove { changed -= value; if (changed == null) NetworkChange.NetworkAvailabilityChanged -= OnChanged; }
		}

		static void OnChanged(object sender, NetworkAvailabilityEventArgs e)
			=> changed?.Invoke(null, new ConnectivityChangedEventArgs(NetworkAccess, Enumerable.Empty<ConnectionProfile>()));
	}

	// Kept in the app's private preferences, as Essentials keeps them on Android (without the keystore's encryption: the
	// phone stand-in has none).
	public static class SecureStorage
	{
		static ISharedPreferences Preferences =>
			Application.Context.GetSharedPreferences(Application.Context.PackageName + ".xamarinessentials", FileCreationMode.Private);

		public static Task<string> GetAsync(string key) => Task.FromResult(Preferences.GetString(key, null));

		public static Task SetAsync(string key, string value)
		{
			Preferences.Edit().PutString(key, value).Commit();
			return Task.CompletedTask;
		}
	}

	public enum PermissionStatus
	{
		Unknown,
		Denied,
		Disabled,
		Granted,
		Restricted
	}

	// No permission prompts here: every permission is granted.
	public static class Permissions
	{
		public abstract class BasePermission
		{
		}

		public class Camera : BasePermission
		{
		}

		public class LocationWhenInUse : BasePermission
		{
		}

		public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() => Task.FromResult(PermissionStatus.Granted);

		public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() => Task.FromResult(PermissionStatus.Granted);
	}

	public static class MainThread
	{
		public static void BeginInvokeOnMainThread(Action action) => new Handler(Looper.MainLooper).Post(action);
	}

	public class Location
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	public static class Geolocation
	{
		public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult<Location>(null);
	}
}
