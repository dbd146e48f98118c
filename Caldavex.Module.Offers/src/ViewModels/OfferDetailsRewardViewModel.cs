/*
 * Copies the fields of one reward cell into read-only properties for a reward detail screen when
 * the view model is prepared.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Offers.ViewModels.Elements;

namespace Caldavex.Module.Offers.ViewModels
{
    [Preserve(AllMembers = true)]
    public class OfferDetailsRewardViewModel : BaseViewModel<OfferRewardCellElement>
    {
        public string RewardType { get; private set; }
        public bool HasImage { get; private set; }
        public ImageModel ImageModel { get; private set; }
        public string Text { get; private set; }
        public string Description { get; private set; }

        public override string Title => this["OfferDetailsRewardViewModel.Title"];

        public override void Prepare(OfferRewardCellElement parameter)
        {
            RewardType = parameter.RewardType;
            // True only when an image model exists and is not empty; a null model yields null,
            // which is not equal to false, so HasImage stays false.
            HasImage = parameter.ImageModel?.IsEmpty == false;
            ImageModel = parameter.ImageModel;
            Text = parameter.Text;
            Description = parameter.DetailText;
        }
    }
}
