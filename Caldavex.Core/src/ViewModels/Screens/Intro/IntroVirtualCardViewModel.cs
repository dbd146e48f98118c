/*
 * Returns localized title and description text for an intro page, with keys formed from this class
 * name and ".Title" or ".Description".
 */
namespace Caldavex.Core.ViewModels.Screens.Intro
{
    public class IntroVirtualCardViewModel
        : BaseIntroViewModel
    {
        public override string IntroTitle
        {
            get { return this[$"{nameof(IntroVirtualCardViewModel)}.Title"]; }
        }

        public override string Description
        {
            get { return this[$"{nameof(IntroVirtualCardViewModel)}.Description"]; }
        }

        public IntroVirtualCardViewModel()
        {

        }
    }
}
