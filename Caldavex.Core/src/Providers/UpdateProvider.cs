/*
 * Decides whether the app needs updating by comparing the installed version with the version the
 * gateway reports for the current platform. A non-success state, a missing platform entry or any
 * thrown exception all give false.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers
{
    public class UpdateProvider : IUpdateProvider
    {
        private readonly IGatewayUpdateService _updateService;

        public UpdateProvider(IGatewayUpdateService updateService)
        {
            _updateService = updateService;
        }

        public async Task<bool> NeedUpdate(CancellationToken ct = default(CancellationToken))
        {
            try
            {
                var verisons = await _updateService.GetMobileVersion(ct);
                
                if (verisons.State == ResultState.Success)
                {
                    var settings = MvvmCross.Mvx.IoCProvider.Resolve<IAppSettings>();
                    var environment = settings.Environment;

                    // With no entry for this platform GetVersion returns an empty string, and new
                    // Version("") throws, which the catch turns into false.
                    var gatewayVersion = new System.Version(
                        GetVersion(verisons.ResultModel?.Data, environment.Platform));
                    var localVersion = new System.Version(environment.DeviceInfoSettings.Version);

                    // System.Version compares parts numerically: local 1.2.0 against gateway
                    // 1.10.0 gives 2 < 10, so an update is needed; equal or newer local versions
                    // return false.
                    if (localVersion.CompareTo(gatewayVersion) < 0)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        private string GetVersion(System.Collections.Generic.List<MobileVersionViewModel> verisons, PlatformType platformType)
        {
            if (verisons == null || verisons.Count == 0)
            {
                return string.Empty;
            }

            // The first entry for the platform wins; a null Version on it also falls back to an
            // empty string.
            return verisons.FirstOrDefault(x => x.PlatformType == platformType)?.Version ?? string.Empty;
        }
    }
}
