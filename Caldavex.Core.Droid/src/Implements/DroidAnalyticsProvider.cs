/*
 * Android analytics provider adding nothing beyond BaseAnalyticsProvider's shared behaviour.
 */
using Caldavex.Core.Providers;

namespace Caldavex.Core.Droid.Implements
{
    public class DroidAnalyticsProvider : BaseAnalyticsProvider
    {

    }
}
