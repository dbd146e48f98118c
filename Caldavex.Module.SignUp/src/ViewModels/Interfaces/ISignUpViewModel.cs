using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.SignUp.ViewModels.Interfaces
{
    /// <summary>
    /// First sign-up screen: phone entry, consent flags and an optional referrer card.
    /// </summary>
    public interface ISignUpViewModel : IBaseSignUpViewModel, IBaseViewModel<PhoneNavParams>, ICancelViewModel
    {
        /// <summary>
        /// When false, the referrer field is not used.
        /// </summary>
        bool UseReferalSystem { get; }
        /// <summary>
        /// Введенный телефон
        /// </summary>
        PhoneInputData InputData { get; }

        /// <summary>
        /// Referrer's card number, used only with the referral system.
        /// </summary>
        CardInputData ReferrerInputText { get; }

        /// <summary>
        /// Команда перехода на экран оферты
        /// </summary>
        IMvxCommand ToSignUpOfferCommand { get; }

        /// <summary>
        /// Команда отправки данных для ответа
        /// </summary>
        IMvxCommand SubmitCommand { get; }

        /// <summary>
        /// Команда открытия политики приватности
        /// </summary>
        IMvxCommand OpenPrivacyPolicyCommand { get; }

        /// <summary>
        /// Команда смены номера телефона
        /// </summary>
        IMvxCommand ChangePhoneCommand { get; }

        /// <summary>
        /// Ошибка, полученная с сервера на номер телефона
        /// </summary>
        string ErrorFromPhone { get; }

        /// <summary>
        /// Consent to the offer terms, set from the screen.
        /// </summary>
        bool AcceptOffer { get; set; }

        /// <summary>
        /// Consent to the privacy policy, set from the screen.
        /// </summary>
        bool AcceptPrivacy { get; set; }

        /// <summary>
        /// Consent to email news; only meaningful when SubscriptionVisible is true.
        /// </summary>
        bool AcceptSubscription { get; set; }

        /// <summary>
        /// Set when registration began from a social login.
        /// </summary>
        bool EntryFromSocial { get; set; }

        /// <summary>
        /// Признак доступности кнопки отправки номера телефона
        /// </summary>
        bool SubmitButtonEnable { get; }

        /// <summary>
        /// Controls whether the email subscription option is shown to the user.
        /// </summary>
        bool SubscriptionVisible { get; set; }

        /// <summary>
        /// Indicates whether the input fields already hold data.
        /// </summary>
        bool HasInputDatas { get; }
    }
}
