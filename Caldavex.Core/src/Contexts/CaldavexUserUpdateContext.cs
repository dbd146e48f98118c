/*
 * Fetches a user's profile from the user-info and gateway-card services and keeps the results in a
 * single CaldavexUser. The first fetch creates that user, and later fetches update it in place.
 * UpdateInfo runs every step in a fixed order: user info, logins, cards, balance, detailed
 * balance, then attributes. Each partial update can also be called on its own; it first fetches
 * user info when no user is held. Both services are resolved from the MvvmCross IoC container at
 * construction, and the optional ApiMethodContext is handed to every service call.
 */
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using MvvmCross;

namespace Caldavex.Core.Contexts
{
    public class CaldavexUserUpdateContext
    {
        private readonly ApiMethodContext _apiMethodContext;

        /// <summary>
        /// Starting from an existing user makes later calls modify that instance instead of
        /// creating a new one.
        /// </summary>
        public CaldavexUserUpdateContext(CaldavexUser user, ApiMethodContext apiMethodContext = null) : this(
            apiMethodContext)
        {
            User = user;
        }

        public CaldavexUserUpdateContext(ApiMethodContext apiMethodContext = null)
        {
            // May be null; it is passed unchanged to each service request.
            _apiMethodContext = apiMethodContext;

            UserInfoService = Mvx.IoCProvider.Resolve<IUserInformService>();
            CardsService = Mvx.IoCProvider.Resolve<IGatewayCardsService>();
        }

        private IUserInformService UserInfoService { get; }
        private IGatewayCardsService CardsService { get; }

        public CaldavexUser User { get; private set; }
        public bool HasUser => User != null;

        public async Task<CaldavexUser> UpdateInfo()
        {
            // User info must come first, because every later step writes into User.
            await CreateOrUpdateUser();
            await UpdateLogins();
            await UpdateCards();
            await UpdateBalance();
            await UpdateDetailedBalance();
            await UpdateAttributes();
            return User;
        }

        public async Task CreateOrUpdateUser()
        {
            ResultModelOfUserInfoResult model = (await UserInfoService.GetUserInfo(_apiMethodContext)).ResultModel;
            // The first call builds the user from the response data, and later calls update the
            // same instance's fields.
            if (User == null)
            {
                User = CaldavexUser.FromUserInfoResult(model.Data);
            }
            else
            {
                User.UpdateInfo(model.Data);
            }
        }

        public async Task UpdateLogins()
        {
            if (HasUser == false)
            {
                await CreateOrUpdateUser();
            }

            ResultModelOfUserIdentifiersInfoResult model = (await UserInfoService.GetLogins(_apiMethodContext))
                .ResultModel;

            // A null Data, a null list or an empty list leaves the social logins unchanged;
            // entries without a provider are skipped.
            if (model.Data?.SocialIdentifiers != null && model.Data.SocialIdentifiers.Count > 0)
            {
                foreach (OAuthIdentifierInfo item in model.Data.SocialIdentifiers)
                {
                    if (item.Provider != null)
                    {
                        // Wraps the provider value in an OAuthToken and records the provider-side
                        // user id, then calls SetSocial once per entry.
                        var socialUser = new SocialUser(new OAuthToken(item.Provider.Value))
                        {
                            IdUser = item.UserId
                        };

                        User.SetSocial(socialUser);
                    }
                }
            }
        }

        public async Task UpdateBalance()
        {
            if (HasUser == false)
            {
                await CreateOrUpdateUser();
            }

            ResultWrapper<ResultModelOfListOfAccountBalanceModel> response =
                await UserInfoService.GetBalances(_apiMethodContext);
            User.Balance = response.ResultModel.Data;
        }

        public async Task UpdateDetailedBalance()
        {
            if (HasUser == false)
            {
                await CreateOrUpdateUser();
            }

            DetailedBalanceInfoViewModel responseData = (await UserInfoService.GetDetailedBalance(_apiMethodContext))
                .ResultModel
                .Data;

            User.DetailedBalance = responseData;
        }

        public async Task UpdateAttributes()
        {
            if (HasUser == false)
            {
                await CreateOrUpdateUser();
            }

            var responseData = (await UserInfoService.GetAttributes(_apiMethodContext)).ResultModel.Data;

            // The attribute list is replaced with the new items, not merged; each returned item is
            // wrapped in an AttributeModel.
            User.Attributes = responseData.Select(x => new AttributeModel(x)).ToList();
        }

        public async Task UpdateCards()
        {
            if (HasUser == false)
            {
                await CreateOrUpdateUser();
            }

            ResultModelOfListOfCardInfo cardInfo = (await CardsService.GetCards(_apiMethodContext)).ResultModel;
            // The first VirtualCardInfo in the list, or null when there is none.
            User.VirtualCard = cardInfo.Data.FirstOrDefault(x => x is VirtualCardInfo) as VirtualCardInfo;
            SetCardsForUser(User, cardInfo.Data);

            ResultModelOfSetCardActionInfoModel attachCardInfo =
                (await CardsService.GetSetCardInfo(_apiMethodContext)).ResultModel;
            // A missing IsCardSetAllowed value counts as not allowed.
            User.CanAddPhysicalCard = attachCardInfo.Data.IsCardSetAllowed ?? false;

            AttachCardState cardState = (await CardsService.AttachCardState(_apiMethodContext)).ResultModel.Data;
            // True only when both counts are present and the maximum is greater than the current
            // count. For example, max 3 and current 2 gives true, max 3 and current 3 gives false,
            // and a null state gives false.
            User.CanAttachCard = cardState is
                                 {
                                     MaxCountOfCards: { } maxCardsCount,
                                     CurrentCountOfAttachedCards: { } currentCardsCount
                                 }
                                 && maxCardsCount > currentCardsCount;
        }

        /// <summary>
        /// Splits the cards into secondary cards and usual cards. Each usual card with secondary
        /// cards whose ParentCardId equals its Id is wrapped in a MasterCardInfo that holds them.
        /// Secondary cards with no matching parent are dropped. Example: A, B and S with parent A
        /// yield MasterCardInfo(A) holding S, then B.
        /// </summary>
        private static void SetCardsForUser(CaldavexUser user, System.Collections.Generic.List<CardInfo> cards)
        {
            var collection = new System.Collections.Generic.List<CardInfo>();

            var secondaryCards = new System.Collections.Generic.List<SecondaryCardInfo>();
            var usualCards = new System.Collections.Generic.List<CardInfo>();
            foreach (CardInfo card in cards)
            {
                var secondaryCardInfo = card as SecondaryCardInfo;
                if (secondaryCardInfo != null)
                {
                    secondaryCards.Add(secondaryCardInfo);
                    continue;
                }

                usualCards.Add(card);
            }

            foreach (CardInfo usualCard in usualCards)
            {
                var cards1 = secondaryCards
                            .Where(x => x.ParentCardId == usualCard.Id)
                            .ToList();

                collection.Add(cards1.Any()
                    ? new MasterCardInfo(usualCard)
                      {
                          SecondaryCards = cards1,
                      }
                    : usualCard
                );
            }

            // Sort order: first the cards whose owner id string equals the user's IdUser, then
            // unblocked cards, blocked cards, and cards with no Block value, in that order; within
            // ties, non-virtual cards come before virtual ones.
            user.Cards = collection == null
                ? new System.Collections.Generic.List<CardInfo>()
                : collection
                  .OrderByDescending(x => x.CardOwnerInfo.Id.ToString() == user?.IdUser)
                  .ThenByDescending(x => x.Block != null ? !x.Block : (bool?)null)
                  .ThenByDescending(x => !(x is VirtualCardInfo))
                  .ToList();
        }
    }
}
