using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
	public interface IProfilePersonalInformViewModel : IBaseQuestionaryViewModel
	{
	}
}
