using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Interfaces
{
    /// <summary>
    /// Profile, balance, contact, questionnaire, referrer and deregistration calls. Only
    /// GetUserInfo retries (three times); every state-changing call has MaxRetryCount = 0 so a
    /// code, password or answer is never resent automatically. Email and phone changes follow the
    /// pattern Post, then ConfirmCode, with ConfirmCodeAgain to resend and CancelChange to abandon.
    /// The two deregistration methods carry no Service attribute and use the defaults.
    /// </summary>
    public interface IUserInformService
    {
        /// <summary>
        /// Получает информацию о пользователе.
        /// IInformService.GetUserInfo.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfUserInfoResult"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 3)]
        Task<ResultWrapper<ResultModelOfUserInfoResult>> GetUserInfo(ApiMethodContext context = null);

        /// <summary>
        /// Получение всех атрибугов по партнеру.
        /// IInformService.GetAttributes.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfListOfAttributePartnerValueModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfListOfAttributePartnerValueModel>> GetAttributes(ApiMethodContext context = null);

        /// <summary>
        /// IInformService.SetRequiredPassword.
        /// </summary>
        /// <param name="password">Пароль</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfAuthResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = true, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfAuthResultModel>> SetRequiredPassword(string password, ApiMethodContext context = null);

        /// <summary>
        /// Поменять пароль. 
        /// IInformService.ChangePassword.
        /// </summary>
        /// <param name="oldPassword">Старый пароль</param>
        /// <param name="newPassword">Новый пароль</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfAuthResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = true, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfAuthResultModel>> ChangePassword(string oldPassword, string newPassword, ApiMethodContext context = null);

        /// <summary>
        /// Принять оферту.
        /// IInformService.AcceptOffer.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false)]
        Task<ResultWrapper<ResultModel>> AcceptOffer(ApiMethodContext context = null);

        /// <summary>
        /// Подтвердить подпику на рассылки.
        /// IInformService.ConfirmSubscriptions.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false)]
        Task<ResultWrapper<ResultModel>> PostSubscriptionsConfirm(ApiMethodContext context = null);

        /// <summary>
        /// Отклонить подпику на рассылки.
        /// IInformService.RejectSubscriptions.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false)]
        Task<ResultWrapper<ResultModel>> PostSubscriptionsReject(ApiMethodContext context = null);

        /// <summary>
        /// Сохраняет информацию о реферере.
        /// IInformService.SetReferrer.
        /// </summary>
        /// <param name="referrerInfo">Информация о реферере.</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModel>> SetReferrer(ReferrerInfo referrerInfo, ApiMethodContext context = null);

        /// <summary>
        /// Получить значения пользовательских атрибутов для персонального предложения.
        /// IPersonalOfferAttributeService.GetPersonalOfferAttributes.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfListOfPersonalOfferAttributeValueModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = true, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfListOfPersonalOfferAttributeValueModel>> GetPersonalOfferAttributes(IEnumerable<int> attributes, ApiMethodContext context = null);

        /// <summary>
        /// Сохранить значения пользовательского атрибута для персонального предложения.
        /// IPersonalOfferAttributeService.SetPersonalOfferAttributes.
        /// </summary>
        /// <param name="model">Модель для сохранения.</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = true, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModel>> SetPersonalOfferAttributes(int attributeId, PersonalOfferAttributeValueModel model, ApiMethodContext context = null);

        /// <summary>
        /// Получить все логины пользователя.
        /// IUserInfoService.GetLogins.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfUserIdentifiersInfoResult"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfUserIdentifiersInfoResult>> GetLogins(ApiMethodContext context = null);

        /// <summary>
        /// Получить информаю о доступных счетах пользователя.
        /// IInformService.GetBalances
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfListOfAccountBalanceModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfListOfAccountBalanceModel>> GetBalances(ApiMethodContext context = null);

        /// <summary>
        /// IInformService.GetDetailedBalance.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfDetailedBalanceInfoViewModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfDetailedBalanceInfoViewModel>> GetDetailedBalance(ApiMethodContext context = null);

        /// <summary>
        /// IInformService.GetUserStatus.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfListOfPersonStatusViewModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfListOfPersonStatusViewModel>> GetUserStatus(ApiMethodContext context = null);

        /// <summary>
        /// IInformService.PostEmail.
        /// </summary>
        /// <param name="email">email</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfConfirmCodeResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfConfirmCodeResultModel>> PostEmail(string email, ApiMethodContext context = null);


        /// <summary>
        /// IInformService.PostEmailConfirmCode.
        /// </summary>
        /// <param name="confirmCode">Код подтверждения</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModel>> PostEmailConfirmCode(string confirmCode, ApiMethodContext context = null);

        /// <summary>
        /// IUserInfoService.PostEmailConfirmCodeAgain.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModel>> PostEmailConfirmCodeAgain(ApiMethodContext context = null);

        /// <summary>
        /// IUserInfoService.PostEmailCancelChange.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModel>> PostEmailCancelChange(ApiMethodContext context = null);

        /// <summary>
        /// IUserInfoService.GetEmailInfo.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfUserEmailInfo"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = true, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfUserEmailInfo>> GetEmailInfo(ApiMethodContext context = null);

        /// <summary>
        /// IUserInfoService.GetPhoneInfo.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfUserPhoneNumberInfo"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = true, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfUserPhoneNumberInfo>> GetPhoneInfo(ApiMethodContext context = null);

        /// <summary>
        /// IUserInfoService.PostPhone.
        /// </summary>
        /// <param name="phoneNumber">Новый телефон, без кода страны.</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfConfirmCodeResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfConfirmCodeResultModel>> PostPhone(string phoneNumber, ApiMethodContext context = null);

        /// <summary>
        /// IUserInfoService.PostPhoneConfirmCode.
        /// </summary>
        /// <param name="confirmCode">Код подтверждения</param>
        /// <param name="newPassword">Пароль</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfAuthResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfAuthResultModel>> PostPhoneConfirmCode(string confirmCode, string newPassword, ApiMethodContext context = null);

        /// <summary>
        /// IUserInfoService.PostPhoneConfirmCodeAgain.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModel>> PostPhoneConfirmCodeAgain(ApiMethodContext context = null);

        /// <summary>
        /// IUserInfoService.PostPhoneCancelChange.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModel>> PostPhoneCancelChange(ApiMethodContext context = null);

        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfListOfQuestionnaireItemModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfListOfQuestionnaireItemModel>> GetQuestions(bool onlyRequired, ApiMethodContext context = null);

        /// <summary>
        /// Получить информацю о реферере.
        /// IInformService.GetReferrer.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfReferrerInfoViewModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfReferrerInfoViewModel>> GetReferrer(ApiMethodContext context = null);

        /// <summary>
        /// Добавляет информацию о реферере.
        /// IInformService.AddReferrer.
        /// </summary>
        /// <param name="referrerInfo">Информация о реферере.</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModel>> AddReferrer(ReferrerInfo referrerInfo, ApiMethodContext context = null);

        /// <summary>
        /// IInformService.PostAnswers.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfQuestionsErrorsModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfQuestionsErrorsModel>> PostAnswers(IEnumerable<QuestionAnswerModel> answersModel, ApiMethodContext context = null);

        /// <summary>
        /// IGatewayUserInformService.UserDeregistrationSendConfirmCode.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfSendDeregistrationConfirmCodeResultModel"/> РЕЗУЛЬТАТ.</returns>
        Task<ResultWrapper<ResultModelOfSendDeregistrationConfirmCodeResultModel>> UserDeregistrationSendConfirmCode(ApiMethodContext context = null);


        /// <summary>
        /// IGatewayUserInformService.UserDeregistrationConfirm.
        /// </summary>
        /// <param name="confirmDeregistration">Модель запроса для отправки кода подтверждения при удалении пользователя.</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        Task<ResultWrapper<ResultModel>> UserDeregistrationConfirm(ConfirmDeregistrationModel confirmDeregistration, ApiMethodContext context = null);
    }
}
