/*
 * Retrieves the list of phone settings from the API through the shared client and SendApiMethod.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    public class PhoneSettingsService : BaseService, IPhoneSettingsService
    {
        #region Constructor

        public PhoneSettingsService(IAppSettings appSettings, Decorators.IServiceDecorator serviceDecorator) : base(
            appSettings, serviceDecorator)
        {
        }

        #endregion
        #region Methods

        public Task<ResultWrapper<ResultModelOfListOfPhoneSettingsViewModel>> GetPhoneSettings(ApiMethodContext context)
        {
            // Unlike the other wrappers here, the context is given to the SDK method as well as to
            // SendApiMethod.
            return SendApiMethod(() =>
                    AppSettings.Client.PhoneSettings_GetSettingsListAsync(context),
                context, nameof(GetPhoneSettings));
        }

        #endregion
    }
}
