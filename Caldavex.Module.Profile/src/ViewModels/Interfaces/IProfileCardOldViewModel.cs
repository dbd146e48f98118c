/*
 * The contract for a card screen with bar/QR code support. It exposes a QR mode selector with its
 * visibility flag and bonus balance strings. It also exposes the user's names, balance and card
 * info, image data, a status, account balances with detailed breakdowns, the language, and whether
 * virtual card emission is allowed.
 */
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using System.Collections.Generic;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
	public interface IProfileCardOldViewModel :
        IBaseViewModel,
		IBarQRCodeViewModel
	{
        bool QrModeSelector { get; set; }

        bool ShowSelector { get; }

        string BonusesReceivedString { get; }

        string BonusesAvailableString { get; }

        string UserBonusesBalanceString { get; }

        string ActiveBonuses { get; }

        string BonusesToActivate { get; }

        string Firstname { get; }

        string Lastname { get; }

        string Username { get; }

		/// <summary>
		/// Информация о балансе бонусов для карты
		/// </summary>
		BalanceShortInfo BalanceInfo { get; }

		/// <summary>
		/// Информация о карте
		/// </summary>
		CardInfo CardInfo { get; }

		string ImageSource { get; }

        bool HasImageSource { get; }

        bool UseStatus { get; }

        string Status { get; }

        bool HideCardImage { get; }

        ImageModel CardImageModel { get; }

        List<AccountBalanceModel> AccountBalance { get; }

        DetailedBalanceInfoViewModel DetailedBalance { get; }

        ExtendedObservableCollection<MultiAccountCellElement> AccountDetailedBalanceItems { get; }

        string Language { get; }

        bool IsVirtualCardEmissionAllowed { get; }
    }
}
