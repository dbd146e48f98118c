/*
 * Provides an intro page's title and description from localized text, using keys made of the class
 * name plus ".Title" or ".Description".
 */
namespace Caldavex.Core.ViewModels.Screens.Intro
{
    public class IntroStatusSystemViewModel
        : BaseIntroViewModel
    {
        public override string IntroTitle
        {
            get { return this[$"{nameof(IntroStatusSystemViewModel)}.Title"]; }
        }

        public override string Description
        {
            get { return this[$"{nameof(IntroStatusSystemViewModel)}.Description"]; }
        }

        public IntroStatusSystemViewModel()
        {

        }
    }
}
