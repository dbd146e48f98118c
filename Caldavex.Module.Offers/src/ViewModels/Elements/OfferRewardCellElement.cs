/*
 * Turns a reward thumbnail object into a cell, dispatching on the simple name of its runtime type.
 * ImageWithText becomes a Categories cell with header, image and footer. TwoLineText and
 * OldNewPrice become Iteration cells with two text lines. Any other type makes the constructor
 * throw.
 */
using System;
using Caldavex.Core.Enums;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Offers.ViewModels.Elements
{
    public class OfferRewardCellElement : CellElement<object>
    {
        public string RewardType { get; set; }

        public OfferRewardCellElement(object rewardThumbnail)
        {
            Entity = rewardThumbnail;

            Init();
        }

        private void Init()
        {
            // The name is kept in RewardType and compared to nameof values, so only ImageWithText,
            // TwoLineText and OldNewPrice are accepted.
            RewardType = Entity.GetType().Name;

            switch (RewardType)
            {
                case nameof(ImageWithText):
                    InitForImageWithText((ImageWithText)Entity);
                    break;
                case nameof(TwoLineText):
                    InitForTwoLineText((TwoLineText)Entity);
                    break;
                case nameof(OldNewPrice):
                    InitForOldNewPrice((OldNewPrice)Entity);
                    break;
                default:
                    // Thrown from the constructor, so callers that build a reward from an
                    // unsupported thumbnail fail during their own construction.
                    throw new ArgumentOutOfRangeException(nameof(RewardType), RewardType);
            }
        }

        private void InitForImageWithText(ImageWithText model)
        { 
            Type = CellElementType.Categories;
            Text = model.Header;
            ImageModel = new ImageModel(model.ImageId);
            DetailText = model.Footer;
        }

        private void InitForTwoLineText(TwoLineText model)
        {
            Type = CellElementType.Iteration;
            Text = model.FirstLine;
            DetailText = model.SecondLine;
        }

        private void InitForOldNewPrice(OldNewPrice model)
        {
            Type = CellElementType.Iteration;
            // The new price is the main text and the old price is the detail text, unformatted,
            // unlike the InRubles formatting in GoodsCellElement.
            Text = model.NewPrice;
            DetailText = model.OldPrice;
        }
    }
}
