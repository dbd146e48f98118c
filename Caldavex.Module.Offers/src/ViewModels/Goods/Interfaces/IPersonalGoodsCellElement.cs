using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Offers.ViewModels.Goods.Interfaces
{
    /// <summary>
    /// Модель данных персонального подарка
    /// </summary>
    public interface IPersonalGoodsCellElement
    {
        /// <summary>
        /// Модель представления персонального предложения
        /// </summary>
        PersonalOfferModel PersonalOfferModel { get; }

        /// <summary>
        /// Заголовок
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Описание
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Дата активации всех предложений
        /// </summary>
        string DateRangeString { get; }

        /// <summary>
        /// Изображение
        /// </summary>
        ImageModel ImageModel { get; set; }

        /// <summary>
        /// Полное описание персонального предложения
        /// </summary>
        string ShortDescription { get; set; }
    }
}
