using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using System;

namespace Caldavex.Module.Merchants.ViewModels.Elements
{
    using Core.Enums;

    /// <summary>
    /// Модель для работы с награждением
    /// </summary>
    public class MerchantOfferRewardElement : CellElement<object>
    {
        /// <summary>
        /// Тип награды
        /// </summary>
        public string RewardType { get; set; }

        /// <summary>
        /// Конструктор по умолчанию для инициализации
        /// </summary>
        /// <param name="rewardThumbnail">Модель награды</param>
        public MerchantOfferRewardElement(object rewardThumbnail)
        {
            Entity = rewardThumbnail;

            Init();
        }

        /// <summary>
        /// Произвести инициализацию ячейки
        /// </summary>
        private void Init()
        {
            // The reward kind is chosen by the runtime type's short name, so a type from another
            // namespace with the same name would also match and fail in the cast.
            RewardType = Entity.GetType().Name;

            switch (RewardType)
            {
                case nameof(ImageWithText): InitForImageWithText((ImageWithText) Entity); break;
                case nameof(TwoLineText): InitForTwoLineText((TwoLineText) Entity); break;
                case nameof(OldNewPrice): InitForOldNewPrice((OldNewPrice) Entity); break;
                // Any other reward type throws from the constructor, so building the offer element
                // fails too; a null thumbnail throws earlier on GetType.
                default: throw new ArgumentOutOfRangeException(nameof(RewardType), RewardType);
            }
        }

        /// <summary>
        /// Инициализация для Изображения и текста
        /// </summary>
        /// <param name="model">Модель данных</param>
        private void InitForImageWithText(ImageWithText model)
        {
            Type = CellElementType.DetailImage;
            Text = model.Header;
            ImageModel = new ImageModel(model.ImageId);
            DetailText = model.Footer;
        }

        /// <summary>
        /// Инициализация для Двустрочного текста
        /// </summary>
        /// <param name="model">Модель данных</param>
        private void InitForTwoLineText(TwoLineText model)
        {
            Type = CellElementType.Default;
            Text = model.FirstLine;
            DetailText = model.SecondLine;
        }

        /// <summary>
        /// Инициализация для старой и новой цены
        /// </summary>
        /// <param name="model">Модель данных</param>
        private void InitForOldNewPrice(OldNewPrice model)
        {
            // New price is the main text and old price the detail text.
            Type = CellElementType.Default;
            Text = model.NewPrice;
            DetailText = model.OldPrice;
        }
    }
}
