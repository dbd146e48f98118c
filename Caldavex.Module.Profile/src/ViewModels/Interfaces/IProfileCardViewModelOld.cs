/*
 * Declares what a profile card view model offers its view: user names, bonus and balance figures,
 * card image and status data, and per-account balance lists, on top of the inherited base view
 * model and bar/QR code members.
 */
using System.Collections.Generic;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
    public interface IProfileCardViewModelOld : IBaseViewModel, IBarQRCodeViewModel
    {
        /// <summary>
        /// The only member here with a setter, so the view can write this flag back; ShowSelector
        /// is read-only.
        /// </summary>
        bool QrModeSelector { get; set; }

        bool ShowSelector { get; }

        /// <summary>
        /// Bonus figures are typed as strings, so formatting them for display falls to the
        /// implementation.
        /// </summary>
        string BonusesReceivedString { get; }

        string BonusesAvailableString { get; }

        string UserBonusesBalanceString { get; }

        string ActiveBonuses { get; }

        string BonusesToActivate { get; }

        string Firstname { get; }

        string Lastname { get; }

        string Username { get; }

        BalanceShortInfo BalanceInfo { get; }

        CardInfo CardInfo { get; }

        string ImageSource { get; }

        bool HasImageSource { get; }

        bool UseStatus { get; }

        string Status { get; }

        bool HideCardImage { get; }

        ImageModel CardImageModel { get; }

        /// <summary>
        /// The balances are exposed in three shapes: a plain list, a detailed view model and an
        /// element collection below.
        /// </summary>
        List<AccountBalanceModel> AccountBalance { get; }

        DetailedBalanceInfoViewModel DetailedBalance { get; }

        ExtendedObservableCollection<MultiAccountCellElement> AccountDetailedBalanceItems { get; }

        string Language { get; }
    }
}
