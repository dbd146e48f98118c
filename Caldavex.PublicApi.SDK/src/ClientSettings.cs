/*
 * Holds one device's identity and app build details, and builds a User-Agent string from them each
 * time UserAgent is read. DeviceId and PlatformType are set once by the constructor. The other
 * values are settable, so changing them later changes the next UserAgent value.
 */
using System;
using System.Text;

namespace Caldavex.PublicApi.SDK
{
	public class ClientSettings
	{
		public ClientSettings(Guid deviceId, PlatformType platformType)
		{
			DeviceId = deviceId;
			PlatformType = platformType;
		}

		public Guid DeviceId { get; }
		public PlatformType PlatformType { get; }
		public string Bundle { get; set; }
        public string SystemVersion { get; set; }
		public string Version { get; set; }
		public string Build { get; set; }
		public string DeviceModel { get; set; }
		/// <summary>
		/// Recomputed on every read with nothing cached, so it always reflects the current Bundle,
		/// Version, SystemVersion, DeviceModel and Build.
		/// </summary>
		public string UserAgent => GetUserAgent();
		public string ClientId { get; set; }
		public string PublicKey { get; set; }

		/// <summary>
		/// Builds e.g. "Caldavex-Mobile-app/2.1 (Android/13; Pixel 7) &lt;device guid&gt; build/45",
		/// leaving out any part whose value is null or empty.
		/// </summary>
		private string GetUserAgent()
		{
			var userAgent = new StringBuilder("Caldavex-Mobile");

			var hasBundle = !String.IsNullOrEmpty(Bundle);
			if (hasBundle)
			{
				userAgent.Append("-");
				userAgent.Append(Bundle);
			}

			if (!String.IsNullOrEmpty(Version))
			{
				userAgent.Append("/");
				userAgent.Append(Version);
			}

			// The parenthesised platform part is always written, even when SystemVersion and
			// DeviceModel are both empty, giving "(<platform>) " followed by the device id.
			userAgent.Append(" (");

			userAgent.Append(PlatformType);

			if (!String.IsNullOrEmpty(SystemVersion))
			{
				userAgent.Append("/");
				userAgent.Append(SystemVersion);
			}

			if (!String.IsNullOrEmpty(DeviceModel))
			{
				userAgent.Append("; ");
				userAgent.Append(DeviceModel);
			}
			userAgent.Append(") ");
			// Append(object) writes the Guid through its default ToString, the hyphenated
			// 36-character form.
			userAgent.Append(DeviceId);

			if (!String.IsNullOrEmpty(Build))
			{
				userAgent.Append(" build/");
				userAgent.Append(Build);
			}

			return userAgent.ToString();
		}
	}
}
