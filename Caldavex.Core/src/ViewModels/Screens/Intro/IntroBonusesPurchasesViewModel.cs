/*
 * Intro page for bonus purchases, with both texts looked up by key through the inherited indexer.
 */
namespace Caldavex.Core.ViewModels.Screens.Intro
{
    public class IntroBonusesPurchasesViewModel : BaseIntroViewModel
    {
        public override string IntroTitle { get => this["IntroBonusesPurchasesViewModel.Title"]; }

        public override string Description { get => this["IntroBonusesPurchasesViewModel.Description"]; }
    }
}
