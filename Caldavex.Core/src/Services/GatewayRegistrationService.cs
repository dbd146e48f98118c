/*
 * Wraps the registration calls of the public API SDK, each handed to the inherited SendApiMethod
 * as a delegate along with the caller's context and the method name. Most calls use the shared
 * client from AppSettings. IsRegistrationRequired instead builds a mobile client from an explicit
 * OAuth token, so its check runs against that token rather than the shared client. A caller can
 * begin registration with a login and password, read the pending actions and then try to finish.
 */
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;

namespace Caldavex.Core.Services
{
    public class GatewayRegistrationService : BaseService, IGatewayRegistrationService
    {
        #region Constructor

        public GatewayRegistrationService(IAppSettings appSettings, Decorators.IServiceDecorator serviceDecorator)
            : base(appSettings, serviceDecorator)
        {
        }

        #endregion
        #region Methods

        public Task<ResultWrapper<ResultModelOfAnonymousRegistrationResult>> RegistrationAnonym(AnonymousRegistrationModel anonimousRegistrationModel, ApiMethodContext context)
        {
            return SendApiMethod(() =>
                AppSettings.Client.Registration_RegisterAnonymousAsync(anonimousRegistrationModel: anonimousRegistrationModel),
            context, nameof(RegistrationAnonym));
        }

        public async Task<bool> IsRegistrationRequired(OAuthToken oauthToken, ApiMethodContext context)
        {
            // Resolves IAppSettings from the MvvmCross container rather than using the injected
            // AppSettings, then awaits both the creation of the token-bound client and its request
            // for the user's registration actions.
            ResultWrapper<ResultModelOfUserActionsResult> response = await SendApiMethod(
                async () => await (await Mvx.IoCProvider.Resolve<IAppSettings>().Environment.CreateMobileClient(oauthToken))
                    .User_GetRegistrationActionsAsync(),
                context,
                nameof(IsRegistrationRequired));
            // Registration counts as required when the call gave no result or any action is not
            // done; the short-circuit keeps ResultModel unread when HasResult is false. Actions
            // [done, not done] give true, all done gives false, and an empty action list also
            // gives false.
            return response.HasResult == false ||
                   response.ResultModel.Data.Actions.Any(x => x.IsDone == false);
        }

        public Task<ResultWrapper<ResultModelOfUserActionsResult>> GetNextRegistrationAction(ApiMethodContext context)
        {
            return SendApiMethod(() =>
                AppSettings.Client.User_GetRegistrationActionsAsync(),
                context, nameof(GetNextRegistrationAction));
        }

        public Task<ResultWrapper<ResultModelOfRegistrationResult>> PostBeginRegistration(string login, string password, ApiMethodContext context)
        {
            return SendApiMethod(() =>
            {
                var registrationModel = new RegistrationModel { Login = login, Password = password };

                return AppSettings.Client.Registration_PostBeginRegistrationAsync(registrationModel: registrationModel);
            }, context, nameof(PostBeginRegistration));
        }

        public Task<ResultWrapper<ResultModelOfFinishRegistrationResultModel>> PostTryFinishRegistration(ApiMethodContext context)
        {
            return SendApiMethod(() =>
                AppSettings.Client.Registration_PostTryFinishRegistrationAsync(),
                context, nameof(PostTryFinishRegistration));
        }

        #endregion
    }
}
