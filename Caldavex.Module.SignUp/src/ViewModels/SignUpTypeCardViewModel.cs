/*
 * Lets the user choose between physical-card and virtual-card sign-up, then opens the sign-up
 * screen. The choice reaches that screen only through the local-storage value "CardUsername": the
 * current user's username for a virtual card, or an empty string for a physical card. The phone
 * parameters received in Prepare are passed on unchanged, so Prepare must run before either
 * command.
 */
using MvvmCross.Commands;
using System.Threading.Tasks;
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Navigation.NavigationScheme;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.SignUp.ViewModels.Interfaces;

namespace Caldavex.Module.SignUp.ViewModels
{
    /// <summary>
	/// Вьюмодель выбора варианта регистрации (физическая или виртуальная карта)
	/// </summary>
    public class SignUpTypeCardViewModel : BaseViewModel<PhoneNavParams>, ISignUpTypeCardViewModel
    {
        /// <summary>
        /// Ключ навигации
        /// </summary>
        public const string NavigationKey = "SignUpTypeCardViewModel";
        private PhoneNavParams _navParameter;
        private readonly ILocalStorage _localStorage;

        /// <summary>
        /// Static field, so it is shared by every instance and overwritten by each constructor
        /// call.
        /// </summary>
        private static ICurrentUserContext UserContext;

        /// <summary>
        /// Кнопка перехода на регистрацию по физической карте
        /// </summary>
        public IMvxCommand SignUpPhysicalCommand => new MvxAsyncCommand(DoSignUpPhysicalCommand);

        /// <summary>
        /// Кнопка перехода на регистрацию по виртуальной карте
        /// </summary>
        public IMvxCommand SignUpVirtualCommand => new MvxAsyncCommand(DoSignUpVirtualCommand);

        /// <inheritdoc/>
        public override string Title => this["SignUpTypeCardViewModel.Title"];

        public SignUpTypeCardViewModel(ICurrentUserContext currentUserContext,
            ILocalStorage localStorage)
        {
            UserContext = currentUserContext;
            _localStorage = localStorage;
        }

        private async Task DoSignUpVirtualCommand()
        {
            // The value is stored before navigating so it can be read from local storage as soon
            // as the sign-up screen opens.
            var username = UserContext.CurrentUser.UserContext.Username;
            _localStorage.AddOrUpdateValue("CardUsername", username);
            await ShowSignUpViewModel(_navParameter);
        }

        private async Task DoSignUpPhysicalCommand()
        {
            // An empty string is written rather than leaving the key alone, so a username stored
            // by an earlier virtual-card choice does not carry over.
            _localStorage.AddOrUpdateValue("CardUsername", string.Empty);
            await ShowSignUpViewModel(_navParameter);
        }

        protected async Task ShowSignUpViewModel(PhoneNavParams parameters)
        {
            var path = new ViewModelBuilder(SignUpViewModel.NavigationKey).BuildAsString();
            // If the navigation service refuses the path, nothing happens and no error is shown.
            if (await NavigationService.CanNavigate(path))
            {
                // A null parameter uses the overload without parameters instead of passing null.
                if (parameters == null)
                {
                    await NavigationService.Navigate(path);
                }
                else
                {
                    await NavigationService.Navigate(path, parameters);
                }
            }
        }

        /// <inheritdoc/>
        public override void Prepare(PhoneNavParams parameter)
        {
            _navParameter = parameter;
        }
    }
}
