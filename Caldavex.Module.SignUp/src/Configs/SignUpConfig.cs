using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.SignUp.Configs
{
    /// <summary>
    /// Settings for the sign-up screens; each section is created empty, so a missing section never
    /// leaves a null property.
    /// </summary>
    public class SignUpConfig : IModuleConfiguration
    {
        /// <summary>
        /// OnlyRequired and the other nullable flags stay null until set, which lets readers tell
        /// "not configured" from false.
        /// </summary>
        public SignUpQuestionaryViewModelConfig SignUpQuestionaryViewModel { get; set; } = new SignUpQuestionaryViewModelConfig();

        public SignUpConfirmCodeViewModelConfig SignUpConfirmCodeViewModel { get; set; } = new SignUpConfirmCodeViewModelConfig();

        public SignUpAssignCardViewModelConfig SignUpAssignCardViewModel { get; set; } = new SignUpAssignCardViewModelConfig();

        /// <summary>
        /// SubscriptionEnable defaults to true, so the email subscription choice shows unless
        /// config turns it off.
        /// </summary>
        public SignUpViewModelConfig SignUpViewModel { get; set; } = new SignUpViewModelConfig();
    }

    /// <summary>
    /// Конфигуратор ViewModel опроса
    /// </summary>
    public class SignUpQuestionaryViewModelConfig
    {
        /// <summary>
        /// Признак того, что необходимо отображать только обязательные вопросы
        /// </summary>
        public bool? OnlyRequired { get; set; }
    }

    /// <summary>
    /// Конфигуратор ViewModel проверки кода подтверждения
    /// </summary>
    public class SignUpConfirmCodeViewModelConfig
    {
        /// <summary>
        /// Признак того, что код подтверждения нужно использовать как новый пароль
        /// </summary>
        public bool? ConfirmCodeAsNewPassword { get; set; }
    }

    /// <summary>
    /// Конфигуратор ViewModel привязки карты к регистрации
    /// </summary>
    public class SignUpAssignCardViewModelConfig
    {
        /// <summary>
        /// Признак того, что необходимо указать эмиссию физической карты во время регистрации
        /// </summary>
        public bool? EmitPhysicalCard { get; set; }
    }

    /// <summary>
    /// Конфигуратор ViewModel начала регистрации
    /// </summary>
    public class SignUpViewModelConfig
    {
        /// <summary>
        /// Признак того, что необходимо отображать поле с выбором получения новостей по email
        /// </summary>
        public bool SubscriptionEnable { get; set; } = true;
    }
}
