using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Core.ViewModels.Screens.Intro.Interfaces
{
    public interface IIntroPageViewModel : IBaseTabsHostViewModel
    {
    }
}
