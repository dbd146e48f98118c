using Caldavex.Core.Implements;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Profile.ViewModels.Elements;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
	/// <summary>
	/// The contract for a card details screen: currency and per-account balance lists, wallet
	/// commands, the card name and the wallet flag. It also brings in barcode/QR display and
	/// refresh.
	/// </summary>
	public interface IProfileCardDetailsViewModel : IBaseViewModel, IBarQRCodeViewModel, IRefreshableViewModel
	{
		ExtendedObservableCollection<CurrencyCellElement> CurrencyItems { get; }
		ExtendedObservableCollection<MultiAccountCellElement> AccountDetailedBalanceItems { get; }

		IMvxCommand AddToWalletCommand { get; }
		IMvxCommand AddGPayCommand { get; }
		string CardName { get; }
		bool WalletEnabled { get; }
	}
}
