/*
 * Adds no members to LxAnalyticsSettings. ObservableClientEnvironment creates one for its
 * Analytics property.
 */
using Caldavex.Core.Settings;

namespace Caldavex.Module.ClientSettings.ViewModels.Observables
{
    public class ObservableAnalyticSettings :
        LxAnalyticsSettings
    {
    }
}
