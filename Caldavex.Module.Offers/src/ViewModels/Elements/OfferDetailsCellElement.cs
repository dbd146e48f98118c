/*
 * Wraps an offer detail item as a list cell with a title, description, picture and an optional
 * reward. Its More command opens OfferDetailsRewardViewModel with the reward cell through the
 * MvvmCross navigation service. The command can run only when a reward exists.
 */
using System;
using Caldavex.Core.Enums;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Caldavex.Module.Offers.ViewModels.Elements
{
    public class OfferDetailsCellElement : CellElement<DetailItem>
    {
        public OfferDetailsCellElement(DetailItem detail)
        {
            Entity = detail;

            // Reward is fixed here. Any thumbnail type that OfferRewardCellElement does not handle
            // makes the constructor throw.
            if (detail.RewardThumbnail != null)
                Reward = new OfferRewardCellElement(detail.RewardThumbnail);

            _imageModel = new ImageModel(detail.Picture);
            // Touching MoreCommand creates it, and its can-execute result is refreshed now that
            // Reward is known.
            MoreCommand.RaiseCanExecuteChanged();
        }

        public sealed override DetailItem Entity { get; set; }

        public string Description => Entity.Description;

        public string Title => Entity.Title;

        public bool HasImage => ImageModel.FileId != null;

        private ImageModel _imageModel;
        /// <summary>
        /// The setter raises change notification, so subclasses can replace the image after
        /// construction.
        /// </summary>
        public override ImageModel ImageModel { get => _imageModel; set => SetProperty(ref _imageModel, value); }

        public bool HasReward => Reward != null;

        public OfferRewardCellElement Reward { get; }

        /// <summary>
        /// Iteration is the type set for TwoLineText and OldNewPrice rewards; ImageWithText rewards
        /// use Categories.
        /// </summary>
        public bool IsSimpleReward => Reward.Type == CellElementType.Iteration;

        public IMvxCommand MoreCommand => _moreCommand ??= new MvxAsyncCommand(OnMoreExecute, () => Reward != null);
        private IMvxCommand _moreCommand;

        private System.Threading.Tasks.Task OnMoreExecute()
        {
            if (Reward != null)
            {
                // The navigation service is resolved at execution time, not when the cell is
                // created.
                var navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationService>();
                return navigationService.Navigate<OfferDetailsRewardViewModel, OfferRewardCellElement>(Reward);
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
