/*
 * The contract for a card screen that lists StatusCellElement items, can refresh, shows a bar/QR
 * code, and exposes currency rows, the card name, optional logo images and a profile details
 * command.
 */
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Profile.ViewModels.Elements;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
	public interface IProfileCardViewModel :
		IBaseCollectionViewModel<StatusCellElement>,
        IRefreshableViewModel,
		IBarQRCodeViewModel
	{
		IMvxCommand ProfileDetailsCommand { get; }
		ExtendedObservableCollection<CurrencyCellElement> CurrencyItems { get; }
		
		string CardName { get; }

        ImageModel? SmallCardLogoImageModel { get; }

		ImageModel? BackgroundCardLogoImageModel { get; }
	}
}
