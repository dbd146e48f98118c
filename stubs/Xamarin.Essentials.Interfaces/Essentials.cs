// Stand-in for Xamarin.Essentials.Interfaces and .Implementation (not served here): the interfaces the code injects, implemented over Essentials' statics.
using System;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace Xamarin.Essentials.Interfaces
{
	public interface IConnectivity
	{
		NetworkAccess NetworkAccess { get; }
		event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
	}

	public interface IPermissions
	{
		Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : Permissions.BasePermission, new();
		Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : Permissions.BasePermission, new();
	}
}

namespace Xamarin.Essentials.Implementation
{
	public class ConnectivityImplementation : IConnectivity
	{
		public NetworkAccess NetworkAccess => Connectivity.NetworkAccess;

		public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
		{
			add => Connectivity.ConnectivityChanged += value;
			remove => Connectivity.ConnectivityChanged -= value;
		}
	}

	public class PermissionsImplementation : IPermissions
	{
		public Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : Permissions.BasePermission, new() => Permissions.CheckStatusAsync<TPermission>();
		public Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : Permissions.BasePermission, new() => Permissions.RequestAsync<TPermission>();
	}
}
