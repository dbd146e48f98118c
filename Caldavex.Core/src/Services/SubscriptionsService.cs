/*
 * Reads and updates the current user's subscriptions through the shared client, always with
 * ApiMethodContext.Default and the caller's cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    public class SubscriptionsService : BaseService, ISubscriptionsService
    {
        #region Constructor

        public SubscriptionsService(IAppSettings appSettings, Decorators.IServiceDecorator serviceDecorator)
            : base(appSettings, serviceDecorator)
        {
        }

        #endregion
        #region Methods

        public Task<ResultWrapper<ResultModel>> UpdateUserSubscriptions(IEnumerable<SubscriptionViewModel> subscriptionViewModels, CancellationToken ct)
        {
            // The given collection is forwarded as is, without filtering or validation in this
            // method.
            return SendApiMethod(() =>
                    AppSettings.Client.User_UpdateSubscriptionsAsync(subscriptionViewModels, ct)
                , ApiMethodContext.Default, nameof(UpdateUserSubscriptions));
        }

        public Task<ResultWrapper<ResultModelOfListOfSubscriptionViewModel>> GetUserSubscriptions(CancellationToken ct)
        {
            // Only these six category names are requested, so a category missing from the array is
            // never read by this method; reading another one means adding its name here.
            return SendApiMethod(() =>
                    AppSettings.Client.User_GetSubscriptionsAsync(new[]
                    {
                        "Advertisement", "CommunicationOffer", "DiscountOperation", "PaymentOperation", "DepositOperation", "RefundOperation"
                    }, ct)
                , ApiMethodContext.Default, nameof(GetUserSubscriptions));
        }

        #endregion
    }
}
