/*
 * Fetches user status by delegating to the user inform service and unwrapping the data list from
 * its response.
 */
using System.Collections.Generic;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers
{
    public class UserStatusProvider : IUserStatusProvider
    {
        protected IUserInformService UserInformService { get; }

        public UserStatusProvider(IUserInformService userInformService)
        {
            this.UserInformService = userInformService;
        }

        public async System.Threading.Tasks.Task<IList<PersonStatusViewModel>> GetUserStatus(ApiMethodContext context = null)
        {
            var response = await this.UserInformService.GetUserStatus(context);

            // Returns null, not an empty list, when the response or its result model is null.
            return response?.ResultModel?.Data;
        }
    }
}
