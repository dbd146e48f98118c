/*
 * Holds analytics settings; only a settable Google properties entry is exposed.
 */
using Caldavex.Core.Settings.Analytics;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface IAnalyticSettings
    {
        LxGoogleAnalyticProperties Google { get; set; }
    }
}
