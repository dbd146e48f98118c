/*
 * Groups analytics settings into one Google provider entry, which is null until assigned.
 */
using Caldavex.Core.Settings.Analytics;
using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Core.Settings
{
	public class LxAnalyticsSettings : IAnalyticSettings
	{
		public LxGoogleAnalyticProperties Google { get; set; }
	}
}
