/*
 * Wraps a CardInfo as a list cell. It formats the card number, shows the accumulated and paid
 * amounts as whole numbers, reads the block and replace permissions from the card, and supplies
 * localized labels. For a master card, the constructor wraps each secondary card in its own
 * element, and those elements get no configurator. Two action commands build an option sheet, one
 * through IUserDialogs and one with icons through IAlertDialogHelper. Each sheet lists only the
 * options the flags allow. The options run commands that either navigate to the block or replace
 * screens or pass the card id to IWalletsHelper. Services are resolved from the MvvmCross
 * container each time they are used.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Implements;
using Caldavex.Core;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavigationScheme;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.Profile.Configs;
using Acr.UserDialogs;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Caldavex.Module.Profile.Navigation;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Profile.ViewModels.Elements
{
	public class CardInfoCellElement : CellElement<CardInfo>
	{
		private ImageModel _imageModel;

		/// <summary>
		/// Each read creates a new command.
		/// </summary>
		public virtual ICommand ActionsCommand => new MvxAsyncCommand(DoActionsCommand);

		public virtual ICommand ActionsDroidCommand => new MvxAsyncCommand(DoActionsDroidCommand);

		public virtual IMvxCommand AddToWalletCommand => new MvxAsyncCommand(DoAddToWalletCommand);

		public virtual IMvxCommand AddGPayCommand => new MvxAsyncCommand(DoAddToGPayCommand);

		public virtual IMvxCommand BlockCardCommand => new MvxAsyncCommand(DoBlockCardCommand);

		public virtual IMvxCommand ReplaceCardCommand => new MvxAsyncCommand(DoReplaceCardCommand);

		/// <summary>
		/// Computed on the first read and cached in _cardType.
		/// </summary>
		public string CardType => _cardType ?? (_cardType = GetCardType());

		public virtual string Number { get; private set; }

		/// <summary>
		/// Also true when the amount is exactly zero.
		/// </summary>
		public bool IfExistsAccumulated => Entity.Accumulated.Amount >= 0;

		public string Accumulated
		{
			// The cast truncates toward zero, so 12.9 is shown as "12".
			get => ((int)Entity.Accumulated.Amount).ToString();
			set
			{
				// double.Parse throws a FormatException on text that is not a number.
				Entity.Accumulated.Amount = double.Parse(value);
				RaisePropertyChanged(() => Accumulated);
				RaisePropertyChanged(() => Entity);
			}
		}

		private string _brandTitle;

		public string BrandTitle
		{
			// Resolved and cached on the first read. A null AppName is stored as an empty string,
			// so it is not resolved again.
			get => _brandTitle ?? (_brandTitle = Mvx.IoCProvider.Resolve<IAppSettings>().Environment.AppName ?? string.Empty);
			set => _brandTitle = value;
		}

		public override ImageModel ImageModel
		{
			// Converts the configured image source, or an empty string when there is none, by
			// casting it to ImageModel, then caches the result.
			get => _imageModel ?? (_imageModel = (ImageModel)(Mvx.IoCProvider.Resolve<IAppSettings>().Environment.AppImageSource ?? string.Empty));
			set => _imageModel = value;
		}

		public string Paid
		{
			// A missing Paid value reads as "0".
			get => ((int)(Entity.Paid?.Amount ?? 0)).ToString();
			set
			{
				Entity.Paid.Amount = double.Parse(value);
				RaisePropertyChanged(() => Paid);
				RaisePropertyChanged(() => Entity);
			}
		}

		/// <summary>
		/// Only block and replace count here; the wallet option does not.
		/// </summary>
		public bool HasActions => CanBeBlocked || CanBeReplaced;

		private string _cardType;

		public ObservableCollection<CardInfoCellElement> SecondaryCards { get; set; }

		public bool IsBlocked => Entity.Block.GetValueOrDefault();

		/// <summary>
		/// The icon shows the action on offer, so a blocked card gets the unlock icon.
		/// </summary>
		public string IconLock => IsBlocked ? "ic_unlock" : "ic_lock";

		public bool CanBeBlocked => Entity.CardActionAccessInfo.CanBlock.GetValueOrDefault();

		public bool CanBeReplaced => Entity.CardActionAccessInfo.CanReplace.GetValueOrDefault();

		public bool IsVirtual => Entity is VirtualCardInfo;

		public bool IsMasterCard { get; set; }

		public string BlockButtonText => IsBlocked
			? this["ProfileBlockCardViewModel.Buttons.Submit.Unblock"]
			: this["ProfileBlockCardViewModel.Buttons.Submit.Block"];

		public string ReplaceButtonTitle => this["ProfileReplaceCardViewModel.Buttons.Submit"];

		protected ProfileConfigurator ProfileConfigurator { get; }

		/// <summary>
		/// False when no configurator was passed, which is always the case for secondary cards.
		/// </summary>
		protected virtual bool WalletEnabled => ProfileConfigurator?.Configuration.WalletEnabled ?? false;

		/// <summary>
		/// The wallet option is offered only for cards that can be blocked and are not blocked now.
		/// </summary>
		public bool CanAddToWallet => CanBeBlocked && !Entity.Block.GetValueOrDefault();

		public string AddWalletButtonText => this["CardInfoCellElement.AddWallet"];

		public string AddGPayButtonText => this["CardInfoCellElement.AddGPay"];

		public string CancelTitle => this["CardInfoCellElement.Cancel"];

		public CardInfoCellElement(CardInfo card, ProfileConfigurator configurator = null)
		{
			Entity = card;
			// Reads card.Number at once, so the card and its number must not be null.
			SetCardNumber(card.Number);

			if (card is MasterCardInfo masterCard)
			{
				IsMasterCard = true;
				// Secondary elements are built without the configurator, so they never offer the
				// wallet option.
				SecondaryCards = new ExtendedObservableCollection<CardInfoCellElement>(
					masterCard.SecondaryCards.Select(x => new CardInfoCellElement(x)));
			}

			ProfileConfigurator = configurator;
		}

		/// <summary>
		/// A number whose length is divisible by 4 is grouped in fours; any other length is grouped
		/// in threes. For example, a 16-character number gets 4, and a 15-character one gets 3.
		/// </summary>
		private void SetCardNumber(string number) => Number = number.InsertEverySpace(number.Length % 4 == 0 ? 4 : 3) ?? string.Empty;

		private async Task DoBlockCardCommand()
		{
			var navigationParams = new ProfileBlockCardNavigationParameters(Entity);

			IMvxNavigationService navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationService>();
			await navigationService.Navigate<ProfileBlockCardNavigationParameters>(ViewModelBuilder.For("ProfileBlockCardViewModel").Build(), navigationParams);
		}

		private async Task DoReplaceCardCommand()
		{
			IMvxNavigationService _mvxNavigationService = Mvx.IoCProvider.Resolve<IMvxNavigationService>();
			await _mvxNavigationService.Navigate<ProfileReplaceCardNavigationParameters>(
				ViewModelBuilder.For("ProfileReplaceCardViewModel").Build(),
				new ProfileReplaceCardNavigationParameters(Entity));
		}

		private async Task DoActionsCommand()
		{
			// Returns silently when no dialog service is registered.
			if (!Mvx.IoCProvider.TryResolve(out IUserDialogs userDialogs))
				return;

			var config = new ActionSheetConfig().SetCancel();
			config.Title = this["ProfileCardsViewModel.Actions.Title"];

			var options = new System.Collections.Generic.List<ActionSheetOption>();
			// Options appear in this order: wallet, block, replace. The cancel button comes from
			// SetCancel.
			if (CanAddToWallet && WalletEnabled)
			{
				options.Add(new ActionSheetOption(AddWalletButtonText, () => AddToWalletCommand?.Execute()));
			}
			if (CanBeBlocked)
			{
				options.Add(new ActionSheetOption(BlockButtonText, () => BlockCardCommand?.Execute()));
			}
			if (CanBeReplaced)
			{
				options.Add(new ActionSheetOption(ReplaceButtonTitle, () => ReplaceCardCommand?.Execute()));
			}
			config.Options = options;
			// Shows the sheet without waiting for a choice; the chosen option runs its command
			// later.
			userDialogs.ActionSheet(config);
		}

		private async Task DoActionsDroidCommand()
		{
			var options = new System.Collections.Generic.List<ActionSheetOption>();
			if (CanAddToWallet && WalletEnabled)
			{
				options.Add(new ActionSheetOption(AddGPayButtonText, () => AddGPayCommand?.Execute(), "ic_google_pay"));
			}
			if (CanBeBlocked)
			{
				options.Add(new ActionSheetOption(BlockButtonText, () => BlockCardCommand?.Execute(), IconLock));
			}
			if (CanBeReplaced)
			{
				options.Add(new ActionSheetOption(ReplaceButtonTitle, () => ReplaceCardCommand?.Execute(), "ic_replace"));
			}
			// This variant adds its own cancel option last, with an empty action.
			options.Add(new ActionSheetOption(CancelTitle, () => { }, "ic_close"));

			ActionSheetConfig config = new ActionSheetConfig
			{
				Title = this["ProfileCardsViewModel.Actions.Title"],
				Options = options
            };
			// Does nothing if the helper resolves to null.
			Mvx.IoCProvider.Resolve<IAlertDialogHelper>()?.AlertDialogWithImage(config);
		}

		private async Task DoAddToWalletCommand()
		{
			if (Mvx.IoCProvider.TryResolve(out IWalletsHelper walletHelper))
			{
				// Id.Value requires the card to have an Id.
				await walletHelper.TryIntegrateAppleWalletCard(Entity.Id.Value);
			}
		}

		private async Task DoAddToGPayCommand()
		{
			if (Mvx.IoCProvider.TryResolve(out IWalletsHelper walletHelper))
			{
				await walletHelper.TryIntegrateGPayCard(Entity.Id.Value);
			}
		}

		private string GetCardType()
		{
			// Virtual and master cards get their own labels; anything else gets the standard
			// label.
			switch (Entity)
			{
				case VirtualCardInfo _:
					return this["Cards.Types.Virtual"];
				case MasterCardInfo _:
					return this["Cards.Types.Master"];
				default:
					return this["Cards.Types.Standart"];
			}
		}
	}
}
