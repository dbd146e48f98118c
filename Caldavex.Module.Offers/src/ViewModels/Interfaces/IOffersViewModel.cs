using Caldavex.Core.Exceptions;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Offers.ViewModels.Interfaces
{
    /// <summary>
    /// Модель представления списка предложений
    /// </summary>
    public interface IOffersViewModel : IBasePageCollectionViewModel<IOfferCellElement>, IRefreshableViewModel, IBaseOffersViewModel, IBarQRCodeViewModel
    {
        /// <summary>
        /// Признак того что доступна карта
        /// </summary>
        bool OffersCardEnable { get; }

        /// <summary>
        /// Признак того что доступен переключатель режимов qr кода
        /// </summary>
        bool QrModeSelector { get; set; }

        /// <summary>
        /// Команда отображения код
        /// </summary>
        IMvxCommand ShowCode { get; }

        /// <summary>
        /// Команда скрытия код
        /// </summary>
        IMvxCommand HideCode { get; }
    }
}
