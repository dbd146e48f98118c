/*
 * Intro page for birthday bonuses, with both texts looked up by key through the inherited indexer.
 */
namespace Caldavex.Core.ViewModels.Screens.Intro
{
    public class IntroBirthdayBonusesViewModel : BaseIntroViewModel
    {
        public override string IntroTitle { get => this["IntroBirthdayBonusesViewModel.Title"]; }

        public override string Description { get => this["IntroBirthdayBonusesViewModel.Description"]; }
    }
}
