/*
 * Pairs the client environment configuration with the mobile client model; both are settable.
 */
using Caldavex.Core.Settings.Client;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface IAppSettings
    {
        IClientEnvironment Environment { get; set; }
        IMobileClient Client { get; set; }
    }
}
