using Caldavex.Core.Models;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using Caldavex.Core.ViewModels.Elements;
using System.Collections.Generic;
using Reward = Caldavex.Core.ViewModels.Elements.CellElement;

namespace Caldavex.Module.Offers.ViewModels.Interfaces
{
    /// <summary>
    /// Модель предоставления предложения
    /// </summary>
    public interface IOfferCellElement
    {
        /// <summary>
        /// Действие добавления предложения в список покупок
        /// </summary>
        IMvxCommand AddToShoppingListCommand { get; }

        /// <summary>
        /// Подпись действия добавления товара в список
        /// </summary>
        string AddToShoppingTitle { get; }

        /// <summary>
        /// Флаг видимости кнопки добавления товара в список
        /// </summary>
        bool AddToShoppingVisible { get; }

        /// <summary>
        /// Модель данных предложения
        /// </summary>
        OfferModel Entity { get; }

        /// <summary>
        /// Бренды
        /// </summary>
        IList<BrandModel> BrandModels { get; }

        /// <summary>
        /// Заголовок предложения
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Описание предложения
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Короткое описание предложения
        /// </summary>
        string ShortDescription { get; }

        /// <summary>
        /// Бренд
        /// </summary>
        string BrandTitle { get; }

        /// <summary>
        /// Даты активности предложений
        /// </summary>
        string DateRangeString { get; }

        /// <summary>
        /// Дата истечений срока действия предложений
        /// </summary>
        string DateExpireString { get; }

        /// <summary>
        /// Процент оставшейся активности предложений
        /// </summary>
        float LeftProgress { get; }

        /// <summary>
        /// Скрывать прогресс
        /// </summary>
        bool LeftProgressHidden { get; }

        /// <summary>
        /// Модель данных изображения
        /// </summary>
        ImageModel ImageModel { get; }

        /// <summary>
        /// Whether the offer has a reward; the Reward property belongs with it.
        /// </summary>
        bool HasReward { get;}

        /// <summary>
        /// Whether any stores take part in this offer.
        /// </summary>
        bool HasMerchants { get; }

        /// <summary>
        /// Бонус за предложение
        /// </summary>
        Reward Reward { get; }
    }
}
