/*
 * Unwraps the results of user status and account-deregistration calls on the user inform service.
 * Each method passes the optional API context straight through to the service.
 */
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
	public class UserInformProvider : IUserInformProvider
	{
		protected IUserInformService UserInformService { get; }

		public UserInformProvider(IUserInformService userInformService)
		{
			UserInformService = userInformService;
		}

		public async Task<IList<PersonStatusViewModel>> GetUserStatus(ApiMethodContext context = null)
		{
			var result = await UserInformService.GetUserStatus(context);
			// Returns null instead of throwing when the service result or its ResultModel is null.
			return result?.ResultModel?.Data;
		}


		public async Task<SendDeregistrationConfirmCodeResultModel> UserDeregistrationSendConfirmCode(ApiMethodContext context = null)
		{
			// Unlike GetUserStatus, this dereferences ResultModel without null checks, so a null
			// result raises an exception to the caller.
			return (await UserInformService.UserDeregistrationSendConfirmCode(context)).ResultModel.Data;
		}

		public async Task<ResultWrapper<ResultModel>> UserDeregistrationConfirm(string reason, string confirmCode, ApiMethodContext context = null)
		{
			// The reason and confirmation code are packed into one model, and the service's full
			// wrapper is returned rather than just its data.
			var model = new ConfirmDeregistrationModel
			{
				Reason = reason,
				ConfirmCode = confirmCode
			};
			return await UserInformService.UserDeregistrationConfirm(model, context);
		}
	}
}
