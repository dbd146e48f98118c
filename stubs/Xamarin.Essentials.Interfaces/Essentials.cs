// Stand-in for Xamarin.Essentials.Interfaces and .Implementation (not served here): the interfaces the code injects, implemented on this machine and the phone stand-in without the Essentials statics (they throw off-device).
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace Xamarin.Essentials.Interfaces
{
	public interface IConnectivity
	{
		NetworkAccess NetworkAccess { get; }
		event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
	}

	public interface ISecureStorage
	{
		Task<string> GetAsync(string key);
		Task SetAsync(string key, string value);
	}

	public interface IPermissions
	{
		Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : Permissions.BasePermission, new();
		Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : Permissions.BasePermission, new();
	}
}

namespace Xamarin.Essentials.Implementation
{
	// Internet while a network interface is up; the loopback one (the back end runs on this machine) counts unless it is down, as Linux reports its state unknown.
	public class ConnectivityImplementation : IConnectivity
	{
		EventHandler<ConnectivityChangedEventArgs> changed;

		public NetworkAccess NetworkAccess => NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up
			|| n.NetworkInterfaceType == NetworkInterfaceType.Loopback && n.OperationalStatus != OperationalStatus.Down)
			? NetworkAccess.Internet : NetworkAccess.None;

		public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
		{
			add { if (changed == null) NetworkChange.NetworkAvailabilityChanged += OnChanged; changed += value; }
			remove { changed -= value; if (changed == null) NetworkChange.NetworkAvailabilityChanged -= OnChanged; }
		}

		void OnChanged(object sender, NetworkAvailabilityEventArgs e)
			=> changed?.Invoke(this, new ConnectivityChangedEventArgs(NetworkAccess, Enumerable.Empty<ConnectionProfile>()));
	}

	// Kept in the app's private preferences, as Essentials keeps them on Android (without the keystore's encryption:
	// the phone stand-in has none).
	public class SecureStorageImplementation : ISecureStorage
	{
		Android.Content.ISharedPreferences Preferences =>
			Android.App.Application.Context.GetSharedPreferences(Android.App.Application.Context.PackageName + ".xamarinessentials", Android.Content.FileCreationMode.Private);

		public Task<string> GetAsync(string key) => Task.FromResult(Preferences.GetString(key, null));

		public Task SetAsync(string key, string value)
		{
			Preferences.Edit().PutString(key, value).Commit();
			return Task.CompletedTask;
		}
	}

	// No permission prompts here: every permission is granted.
	public class PermissionsImplementation : IPermissions
	{
		public Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : Permissions.BasePermission, new() => Task.FromResult(PermissionStatus.Granted);
		public Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : Permissions.BasePermission, new() => Task.FromResult(PermissionStatus.Granted);
	}
}
