/*
 * Extends Client so that every request it prepares carries the device identity from
 * ClientSettings. The X-DeviceId, X-PlatformType and X-PlatformVersion headers are added after the
 * base class has prepared the request.
 */
using System.Net.Http;

namespace Caldavex.PublicApi.SDK
{
	public class MobileClient : Client, IMobileClient
	{
		public MobileClient(ClientSettings settings)
		{
			Settings = settings;
		}

		/// <summary>
		/// The given HttpClient goes to the base class; the one-argument constructor instead relies
		/// on Client's parameterless constructor.
		/// </summary>
		public MobileClient(ClientSettings settings, HttpClient httpClient) : base(httpClient)
		{
			Settings = settings;
		}

		public ClientSettings Settings { get; }

		protected override void OnPrepareRequest(HttpClient client, HttpRequestMessage request, string url)
		{
			base.OnPrepareRequest(client, request, url);

			request.Headers.Add("X-DeviceId", Settings.DeviceId.ToString());
			request.Headers.Add("X-PlatformType", Settings.PlatformType.ToString());
			request.Headers.Add("X-PlatformVersion", Settings.SystemVersion);
		}
	}
}
