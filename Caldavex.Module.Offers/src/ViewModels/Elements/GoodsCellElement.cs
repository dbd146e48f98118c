/*
 * Wraps a personal goods detail item as a selectable list cell. It maps the item's title,
 * description, picture and selected flag onto the base cell properties. Prices are derived lazily
 * from the reward thumbnail, whose runtime type decides which fields are used. An optional
 * OffersConfigurator resolved from the IoC container decides whether the cell's button is enabled.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using Caldavex.Module.Offers.Configs;
using MvvmCross;

namespace Caldavex.Module.Offers.ViewModels.Elements
{
    public class GoodsCellElement : CellElement<PersonalGoodsDetailItem>
    {
        private ImageModel _imageModel;
        private string _oldPrice;
        private string _newPrice;
        protected OffersConfigurator _offersConfigurator;

        public bool IsLocked { get; }

        public GoodsCellElement(PersonalGoodsDetailItem detailItem)
        {
            Entity = detailItem;
            // Snapshot of the selection at construction; later changes through IsChecked do not
            // update IsLocked.
            IsLocked = Entity.Selected.Value;
            // TryResolve leaves the configurator null when none is registered, which ButtonEnable
            // treats as enabled.
            Mvx.IoCProvider.TryResolve(out _offersConfigurator);
        }

        public bool ButtonEnable => _offersConfigurator?.Configuration.PersonalGoodsButtonEnabled ?? true;

        public string FavoriteGoods => this["GoodsCellElement.FavoriteGoods"];

        /// <summary>
        /// True when the localized favorite-goods text is null or empty.
        /// </summary>
        public bool IsFavoriteGoodsText => string.IsNullOrEmpty(FavoriteGoods);

        public override bool IsChecked
        {
            get => Entity.Selected.Value;
            set => Entity.Selected = value;
        }

        public override string Text
        {
            get => Entity.Title;
            set => Entity.Title = value;
        }

        public override string DetailText
        {
            get => Entity.Description;
            set => Entity.Description = value;
        }

        public override ImageModel ImageModel
        {
            // Built from the picture once on first access and then reused.
            get => _imageModel ??= new ImageModel(Entity.Picture);
        }

        public string NewPrice
        {
            get
            {
                // A computed price is cached. When the thumbnail is neither OldNewPrice nor
                // TwoLineText, the field stays null, and the switch is re-run on every read.
                if (_newPrice != null)
                    return _newPrice;

                switch (Entity?.RewardThumbnail)
                {
                    case OldNewPrice oldNewPrice:
                        // For OldNewPrice, the new price is formatted with InRubles; for
                        // TwoLineText, the first line is shown as is.
                        _newPrice = oldNewPrice.NewPrice.InRubles();
                        break;
                    case TwoLineText twoLineText:
                        _newPrice = twoLineText.FirstLine;
                        break;
                }

                return _newPrice;
            }
        }

        public string OldPrice
        {
            get
            {
                if (_oldPrice != null)
                    return _oldPrice;

                switch (Entity?.RewardThumbnail)
                {
                    case OldNewPrice oldNewPrice:
                        // Mirrors NewPrice, but takes the old price, or the second line of a
                        // TwoLineText.
                        _oldPrice = oldNewPrice.OldPrice.InRubles();
                        break;
                    case TwoLineText twoLineText:
                        _oldPrice = twoLineText.SecondLine;
                        break;
                }

                return _oldPrice;
            }
        }
    }
}
