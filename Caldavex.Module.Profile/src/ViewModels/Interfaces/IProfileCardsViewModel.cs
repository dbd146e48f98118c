/*
 * The contract for a refreshable card list made of CardInfoCellElement items, with an add-card
 * command and a flag for setting a card.
 */
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Profile.ViewModels.Elements;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
	public interface IProfileCardsViewModel : IBaseCollectionViewModel<CardInfoCellElement>,
        IRefreshableViewModel
	{
		IMvxCommand AddCardCommand { get; }
		bool CanSetCard { get; }
	}
}
