/*
 * Shows the current user's cards as a list of cell elements. Loading waits until the view appears,
 * because initialize-time loading is turned off. Each appearance reloads the items: the provider
 * refreshes card info, the cards are read from the user context with the user's own cards first,
 * and each is wrapped in a CardInfoCellElement. After that, CanSetCard is re-raised.
 */
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Implements;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Profile.Configs;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Linq;

namespace Caldavex.Module.Profile.ViewModels
{
    public class ProfileCardsViewModel : BaseCollectionViewModel<CardInfoCellElement>, IProfileCardsViewModel
    {
        protected ICurrentUserContext UserContext { get; }
        protected IUserProvider UserProvider { get; }
        protected ProfileConfigurator Configuration { get; set; }

        public ProfileCardsViewModel(ICurrentUserContext userContext, IUserProvider userProvider,
            ProfileConfigurator configurator)
        {
            UserContext = userContext;
            UserProvider = userProvider;
            Configuration = configurator;
        }

        protected override bool LoadItemsOnInitialize => false;

        protected override string EmptyItemsTitle => this["ProfileCardsViewModel.Texts.NoCards"];

        public override string Title => this["ProfileCardsViewModel.Title"];

        public IMvxCommand AddCardCommand => new MvxAsyncCommand(() =>
            NavigationService.Navigate<ProfileSetNewCardViewModel>());

        /// <summary>
        /// False when there is no current user. Otherwise both the user's flag and the module
        /// configuration must allow adding a card.
        /// </summary>
        public bool CanSetCard => UserContext.CurrentUser != null &&
                                  UserContext.CurrentUser.CanAddPhysicalCard && Configuration.Configuration.CanAddCard;

        public override async void ViewAppearing()
        {
            base.ViewAppearing();
            // Awaited first so that CanSetCard is re-read only after the reload has finished.
            await ReloadItems();
            await RaisePropertyChanged(() => CanSetCard);
        }

        protected bool IsVirtualCardShowing { get; } = true;

        protected override async Task<IList<CardInfoCellElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            // Refreshes the cards before the context is read, so the list reflects the latest card
            // info.
            await UserProvider.UpdateCardsInfo(false);
            // Descending order on a bool puts matching owners (true) first. Stable ordering keeps
            // the original sequence within each group. With no current user, items stays null and
            // the method returns null.
            var items = UserContext.CurrentUser
                ?.Cards.OrderByDescending(x => x.CardOwnerInfo.Id.ToString() == UserContext.CurrentUser.IdUser)
                .ToList();
            if (!IsVirtualCardShowing) items = items?.Where(x => !(x is VirtualCardInfo)).ToList();
            return items == null
                ? null
                : new ExtendedObservableCollection<CardInfoCellElement>(items.Select(x =>
                    new CardInfoCellElement(x, Configuration)));
        }
    }
}
