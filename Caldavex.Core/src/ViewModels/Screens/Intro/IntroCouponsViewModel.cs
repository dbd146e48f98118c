/*
 * Intro page for coupons, with both texts looked up by key through the inherited indexer.
 */
namespace Caldavex.Core.ViewModels.Screens.Intro
{
    public class IntroCouponsViewModel : BaseIntroViewModel
    {
        public override string IntroTitle { get => this["IntroCouponsViewModel.Title"]; }

        public override string Description { get => this["IntroCouponsViewModel.Description"]; }
    }
}
