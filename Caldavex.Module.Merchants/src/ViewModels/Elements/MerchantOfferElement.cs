using Caldavex.Core;
using Caldavex.Core.Enums;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using System.Linq;
using Caldavex.Core.Extensions;

namespace Caldavex.Module.Merchants.ViewModels.Elements
{
    /// <summary>
    /// Элемент для вывода акции в списке с партнерами
    /// </summary>
    public class MerchantOfferElement : CellElement
    {
        /// <summary> Акция </summary>
        public OfferModel Offer { get; }
        /// <summary> Бренд </summary>
        public BrandModel Brand { get; }
        /// <summary> Элемент награды </summary>
        public CellElement Reward { get; private set; }
        /// <summary> Заголовок </summary>
        public virtual string Title => Offer.Title;

        #region Конструкторы

        /// <summary>
        /// Конструктор по умолчанию для класса <see cref="MerchantOfferElement"/>
        /// </summary>
        /// <param name="offer">акция</param>
        /// <param name="brand">Бренд</param>
        public MerchantOfferElement(OfferModel offer, BrandModel brand)
        {
            Offer = offer;
            Brand = brand;

            // The "224x224" image is preferred; the "700x350" one is used when that is absent or
            // has no file id.
            var image = offer.Images?.FirstOrDefault(x => x.Description == "224x224");
            if (image is null || image.FileId is null)
            {
                image = offer.Images?.FirstOrDefault(x => x.Description == "700x350");
            }

            // An image model is always created, with a null file id when neither image exists.
            ImageModel = new ImageModel(image?.FileId);

            // Reward stays null when the offer has no reward thumbnail.
            if (offer.RewardThumbnail != null)
            {
                Reward = new MerchantOfferRewardElement(offer.RewardThumbnail);
            }
        }

        #endregion
    }
}
