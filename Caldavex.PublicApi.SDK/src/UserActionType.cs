using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Тип пользовательского действия, необходимого для авторизации и, возможно, дальнейшей авторизации
    /// </summary>
    public enum UserActionType
    {
        /// <summary>
        /// Пользователю необходимо принять предложение
        /// </summary>
        [EnumMember(Value = "AcceptTenderOffer")]
        AcceptTenderOffer,
        /// <summary>
        /// Для авторизации или отправки SMS необходимо получить подтверждение callback-вызовом на номер телефона, заданный в SMSPhone
        /// </summary>
        [EnumMember(Value = "ChangePhone")]
        ChangePhone,
        /// <summary>
        /// Для авторизации пользователь должен заполнить анкету Questionnaire
        /// </summary>
        [EnumMember(Value = "Questions")]
        Questions,
        /// <summary>
        /// Пользователь должен привязать карту CardNumber
        /// </summary>
        [EnumMember(Value = "AttachCard")]
        AttachCard,
        /// <summary>
        /// Необходимо информировать пользователя о событии MessageText
        /// </summary>
        [EnumMember(Value = "ShowMessage")]
        ShowMessage,
        /// <summary>
        /// Для авторизации или отправки Email уведомления необходимо получить подтверждение на адрес электронной почты, заданной в Email
        /// </summary>
        [EnumMember(Value = "ChangeEmail")]
        ChangeEmail,
        /// <summary>
        /// Пользователем необходимо сбросить потерянный пароль
        /// </summary>
        [EnumMember(Value = "ResetPassword")]
        ResetPassword,
        /// <summary>
        /// Необходимо удалить карту CardNumber
        /// </summary>
        [EnumMember(Value = "DeleteCard")]
        DeleteCard,
        /// <summary>
        /// Необходимо перевыпустить карту CardNumber
        /// </summary>
        [EnumMember(Value = "ReplaceCard")]
        ReplaceCard,
        /// <summary>
        /// Необходимо сменить пароль
        /// </summary>
        [EnumMember(Value = "ChangePassword")]
        ChangePassword,
        /// <summary>
        /// Необходимо заблокировать карту CardNumber
        /// </summary>
        [EnumMember(Value = "BlockCard")]
        BlockCard,
        /// <summary>
        /// Необходимо разблокировать карту CardNumber
        /// </summary>
        [EnumMember(Value = "UnblockCard")]
        UnblockCard,
        /// <summary>
        /// Для авторизации необходимо указать пароль
        /// </summary>
        [EnumMember(Value = "PasswordRequired")]
        PasswordRequired,
        /// <summary>
        /// Необходимо назначить карту и пароль карты
        /// </summary>
        [EnumMember(Value = "AssignCard")]
        AssignCard,
        /// <summary>
        /// Для авторизации или отправки SMS с SMSPhone необходимо получить подтверждение подписки на рассылку нового формата через callback-вызов (в ответе содержатся номер телефона в параметре PhoneForCall и кнопка - True/False , положительный ответ является согласием клиента на рассылку, отрицательный - отказом от рассылки), клиент принимает новый формат, если не в ответ не последовал отрицательный ответ.
        /// </summary>
        [EnumMember(Value = "AcceptSubscriptionsConfirm")]
        AcceptSubscriptionsConfirm,
        [EnumMember(Value = "ActionConfirmPhone")]
        ActionConfirmPhone,
        [EnumMember(Value = "ScenarioOptInInformPush")]
        ScenarioOptInInformPush,
        [EnumMember(Value = "ScenarioAcceptSubscription")]
        ScenarioAcceptSubscription,
        [EnumMember(Value = "ActionCreatePassword")]
        ActionCreatePassword,
        [EnumMember(Value = "CheckQuestionnaire")]
        CheckQuestionnaire,
        [EnumMember(Value = "ActionAssignCard")]
        ActionAssignCard,
        [EnumMember(Value = "Subscriptions")]
        Subscriptions,
    }
}
