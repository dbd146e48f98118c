/*
 * Supplies one intro page's title and description as localized strings keyed by this class name
 * followed by ".Title" or ".Description", so renaming the class changes the keys.
 */
namespace Caldavex.Core.ViewModels.Screens.Intro
{
    public class IntroPersonalDiscountsViewModel
        : BaseIntroViewModel
    {
        public override string IntroTitle
        {
            get { return this[$"{nameof(IntroPersonalDiscountsViewModel)}.Title"]; }
        }

        public override string Description
        {
            get { return this[$"{nameof(IntroPersonalDiscountsViewModel)}.Description"]; }
        }

        public IntroPersonalDiscountsViewModel()
        {

        }
    }
}
