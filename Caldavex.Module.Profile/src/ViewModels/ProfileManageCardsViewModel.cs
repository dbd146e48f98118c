/*
 * Builds the card management menu as a list of two cell elements, one opening the cards list and
 * one the attach-card flow, and rebuilds it each time the view appears. A tap goes through
 * SelectedItemCommand, which runs the tapped element's own command.
 */
using System;
using System.Collections;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Implements;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels
{
    public class ProfileManageCardsViewModel : BaseProfileViewModel, 
        IProfileManageCardsViewModel
    {
        /// <summary>
        /// Backing field for Items; it stays null until the view first appears and ReloadContacts
        /// fills it.
        /// </summary>
        protected IList items;

        public ProfileManageCardsViewModel(
            ICurrentUserContext userContext) : base(userContext)
        {
        }

        /// <summary>
        /// Attaching depends on the current user's CanAttachCard flag; when it is false, an error
        /// message is reported instead of navigating.
        /// </summary>
        private async Task AttachCardCommand()
        {
            if (UserContext.CurrentUser.CanAttachCard)
                await NavigationService.Navigate<ProfileAttachCardViewModel>();
            else
                ReportError(this["ProfileManageCardsViewModel.Errors.AttachUnavailable"]);
        }

        /// <summary>
        /// Each read creates a new element with a new command, so every reload yields fresh
        /// instances.
        /// </summary>
        protected virtual CellElement MyCardElement => new CellElement
        {
            Text = this["ProfileManageCardsViewModel.CellElements.MyCards"],
            ImageModel = "ic_action_cards_menegement_cell",
            Type = Core.Enums.CellElementType.Elements,
            Command = new MvxAsyncCommand(() => NavigationService.Navigate<ProfileCardsViewModel>()),
        };

        protected virtual CellElement AttachCardElement => new CellElement
        {
            Text = this["ProfileManageCardsViewModel.CellElements.AttachCard"],
            Type = Core.Enums.CellElementType.Elements,
            ImageModel = "ic_attach_card",
            Command = new MvxAsyncCommand(AttachCardCommand),
        };

        public override string Title => this["ProfileManageCardsViewModel.Title"];

        public IList Items
        {
            get => items;
            private set => SetProperty(ref items, value);
        }

        /// <summary>
        /// Execution is skipped when the element has no command or its command reports that it
        /// cannot run.
        /// </summary>
        public IMvxCommand SelectedItemCommand => new MvxCommand<CellElement>((CellElement item) =>
        {
            if (item.Command != null && item.Command.CanExecute())
                item.Command.Execute();
        });

        /// <summary>
        /// Replaces Items with a new collection every time the screen is shown, including on return
        /// from the pages these cells open.
        /// </summary>
        public override void ViewAppearing()
        {
            base.ViewAppearing();

            ReloadContacts();
        }

        protected void ReloadContacts()
        {
            var elements = new ExtendedObservableCollection<CellElement>();

            elements.Add(MyCardElement);
            elements.Add(AttachCardElement);

            // Assigning through the setter raises the change notification, so the bound list picks
            // up the new collection.
            Items = elements;
        }
    }
}
