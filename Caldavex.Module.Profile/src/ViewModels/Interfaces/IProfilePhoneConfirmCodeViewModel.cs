using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
	public interface IProfilePhoneConfirmCodeViewModel : IBaseConfirmCodeViewModel
	{
		ConfirmCodeLocalizationIds Texts { get; }

		ConfirmCodeLocalizationIds Buttons { get; }

		ConfirmCodeLocalizationIds Placeholders { get; }
	}
}
