/*
 * Turns a reward thumbnail object into a cell element, choosing the layout from the short name of
 * its runtime type. ImageWithText becomes an image cell with a header, an image and a footer.
 * TwoLineText and OldNewPrice become two-line cells, and OldNewPrice puts the new price on the
 * first line and the old price below it. Any other type makes the constructor throw
 * ArgumentOutOfRangeException.
 */
using Caldavex.Core.Enums;
using Caldavex.Core;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using System;

namespace Caldavex.Module.MerchantsV2.ViewModels.Elements
{
    public class MerchantOfferRewardElement : CellElement<object>
    {
        public MerchantOfferRewardElement(object rewardThumbnail)
        {
            Entity = rewardThumbnail;
            Init();
        }

        public string RewardType { get; set; }

        private void Init()
        {
            // Only the simple type name is matched, not the namespace; a null thumbnail throws
            // here before the switch.
            RewardType = Entity.GetType().Name;
            switch (RewardType)
            {
                case "ImageWithText":
                    InitForImageWithText((ImageWithText)Entity);
                    break;
                case "TwoLineText":
                    InitForTwoLineText((TwoLineText)Entity);
                    break;
                case "OldNewPrice":
                    InitForOldNewPrice((OldNewPrice)Entity);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(RewardType), RewardType);
            }
        }

        private void InitForImageWithText(ImageWithText model)
        {
            Type = CellElementType.Image;
            Text = model.Header;
            ImageModel = new ImageModel(model.ImageId);
            DetailText = model.Footer;
        }

        private void InitForTwoLineText(TwoLineText model)
        {
            Type = CellElementType.TwoLines;
            Text = model.FirstLine;
            DetailText = model.SecondLine;
        }

        private void InitForOldNewPrice(OldNewPrice model)
        {
            Type = CellElementType.TwoLines;
            Text = model.NewPrice;
            DetailText = model.OldPrice;
        }
    }
}
