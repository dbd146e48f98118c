/*
 * Fetches the user's info from the service and applies it to the current user context. It then
 * broadcasts a UserInfoMessage when a messenger is registered. Exceptions, including cancellation,
 * are reported through App.SendException and are not rethrown, so the caller's await always
 * completes normally.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Messages;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

namespace Caldavex.Core.Helpers
{
    public class CurrentUserDataInfoHelper : ICurrentUserDataInfoHelper
    {
        private readonly ICurrentUserContext currentUserContext;
        private readonly IUserInformService userInfoService;

        public CurrentUserDataInfoHelper(
            ICurrentUserContext currentUserContext,
            IUserInformService userInfoService)
        {
            this.currentUserContext = currentUserContext;
            this.userInfoService = userInfoService;
        }

        public async Task UpdateDataInfo(CancellationToken cancellationToken)
        {
            try
            {
                var userInfo = await userInfoService.GetUserInfo(ApiMethodContext.WithCancellation(cancellationToken));

                currentUserContext.Commit(user => user.UpdateInfo(userInfo.ResultModel.Data));

                // TryResolve lets the update succeed without a registered messenger; the publish
                // is just skipped.
                if (Mvx.IoCProvider.TryResolve(out IMvxMessenger messenger))
                {
                    messenger.Publish(new UserInfoMessage(this, userInfo.ResultModel.Data));
                }
            }
            catch (Exception e)
            {
                App.SendException(e);
            }
        }
    }
}
