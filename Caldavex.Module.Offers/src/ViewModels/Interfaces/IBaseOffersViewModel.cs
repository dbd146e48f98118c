using Caldavex.Core.Exceptions;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using System.Collections.Generic;

namespace Caldavex.Module.Offers.ViewModels.Interfaces
{
    /// <summary>
    /// Shared members for offer lists; the filter properties here decide which offers are
    /// requested.
    /// </summary>
    public interface IBaseOffersViewModel
    {
        /// <summary>
        /// Whether any merchants are available for these offers.
        /// </summary>
        bool HasMerchants { get; }

        IMvxCommand ShowOffersOnMapCommand { get; }

        /// <summary>
        /// The offer state this list shows.
        /// </summary>
        OfferState State { get; }

        /// <summary>
        /// Тип предложений сообщений для которых нужно запрашивать 
        /// </summary>
        CommunicationOfferType? OfferType { get; set; }

        /// <summary>
        /// Варианты фильтра категорий
        /// </summary>
        OfferCategoryFilterType? CategoryFilterType { get; set; }

        /// <summary>
        /// Коллекция логических категорий
        /// </summary>
        List<string> CategoryLogicalNames { get; set; }

        /// <summary>
        /// Размер страницы
        /// </summary>
        int PageSize { get; set; }
    }

}
