/*
 * Specializes the base profile screen by overriding only the manage-cards row, while everything
 * else, including the services passed through the constructor, stays with ProfileViewModel.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels;
using MvvmCross.Commands;

namespace Lormenix.Core.ViewModels
{
    public class MagProfileViewModel : ProfileViewModel
    {
        /// <summary>
        /// Holds no state of its own, so NavigationService and the text indexer used by the
        /// overridden row come from the base class.
        /// </summary>
        public MagProfileViewModel(ICurrentUserContext userContext,
            IUserProvider userProvider,
            INotificationsProvider notificationsProvider) : base(userContext, userProvider, notificationsProvider)
        {
        }

        /// <summary>
        /// The manage-cards row opens ProfileCardsViewModel. A new element and command are built on
        /// each read.
        /// </summary>
        protected override CellElement ManageCardsElement => new CellElement
        {
            Text = this["ProfileViewModel.CellElements.ManageCards"],
            ImageModel = "ic_cards_cell",
            Type = CellElementType.GoTo,
            Command = new MvxAsyncCommand(() => NavigationService.Navigate<ProfileCardsViewModel>())
        };
    }
}
