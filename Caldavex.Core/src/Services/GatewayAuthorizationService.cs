/*
 * Wraps the API client's authorization calls. Login and ResendConfirmationCode go through
 * SendApiMethod with the caller's context and a method-name label. Refresh calls the client
 * directly, so its context argument is not used.
 */
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
	public class GatewayAuthorizationService : BaseService, IGatewayAuthorizationService
	{
		public GatewayAuthorizationService(IAppSettings appSettings, IServiceDecorator serviceDecorator)
			: base(appSettings, serviceDecorator)
		{
		}

		public Task Login(string username, string password, ApiMethodContext context, string twoFactorAuthentication = null)
		{
			return SendApiMethod(async () =>
			{
				// The client returns no model here, so a base success ResultModel is built once
				// the call completes; null is passed as the third argument.
				await AppSettings.Client.Authorization(username, password, null, twoFactorAuthentication);
				return new ResultModel().BaseSuccessModel();
			}, context, nameof(Login));
		}

		public Task<ResultWrapper<ResultModel>> ResendConfirmationCode(TwoFactorAuthenticationDataModel twoFactorAuthenticationDataModel, ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.TwoFactorAuthentication_ResendConfirmationCodeAsync(
					twoFactorAuthenticationDataModel),
				context,
				nameof(ResendConfirmationCode));
		}

		public Task Refresh(ApiMethodContext context)
		{
			return AppSettings.Client.Refresh();
		}
	}
}
