/*
 * Exposes the user account endpoints of the public API client, each returning the API result
 * inside a ResultWrapper. Every method wraps one AppSettings.Client call in a lambda and hands it
 * to the inherited SendApiMethod along with the caller's ApiMethodContext. Where the endpoint
 * takes a body, some methods first pack their plain arguments into a request model. Some calls
 * also pass the method's own name as a third argument, while the others pass only the context.
 */
using Caldavex.Core.Models;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using System.Threading.Tasks;

namespace Caldavex.Core.Services
{
    /// <summary>
    /// Holds no state of its own. AppSettings.Client is read inside each lambda, so the client in
    /// use is whatever that property returns when the lambda runs.
    /// </summary>
    public class UserInfoService : BaseService, IUserInformService
    {
        /// <summary>
        /// Forwards both dependencies to BaseService and stores nothing here.
        /// </summary>
        public UserInfoService(IAppSettings appSettings, IServiceDecorator serviceDecorator)
            : base(appSettings, serviceDecorator)
        {

        }

        /// <summary>
        /// The lambda defers the client call, so no request starts until SendApiMethod invokes it.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfListOfAttributePartnerValueModel>> GetAttributes(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_GetAttributesAsync(),
                context: context
            );
        }

        /// <summary>
        /// Accepts the tender offer without a request body; only the base ResultModel comes back.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> AcceptOffer(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_PostAcceptTenderOfferAsync(),
                context: context
            );
        }

        /// <summary>
        /// Twin of PostSubscriptionsReject; the two differ only in the endpoint they call.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> PostSubscriptionsConfirm(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_ConfirmSubscriptionsAsync(),
                context: context
            );
        }

        /// <summary>
        /// Same shape as PostSubscriptionsConfirm, aimed at the reject endpoint.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> PostSubscriptionsReject(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_RejectSubscriptionsAsync(),
                context: context
            );
        }

        /// <summary>
        /// The third argument is the literal string "GetReferrer", produced by nameof.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfReferrerInfoViewModel>> GetReferrer(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_GetReferrerAsync(),
                context  ,
                nameof(GetReferrer)
            );
        }

        /// <summary>
        /// Forwards the caller's ReferrerInfo unchanged. SetReferrer below issues the identical
        /// client call.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> AddReferrer(ReferrerInfo referrerInfo, ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_AddReferrerInfoAsync(referrerInfo),
                context: context
            );
        }

        /// <summary>
        /// Reads the stored email info, passing "GetEmailInfo" as the name argument.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfUserEmailInfo>> GetEmailInfo(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.UserEmail_GetEmailAsync(),
                context  ,
                nameof(GetEmailInfo)
            );
        }

        /// <summary>
        /// Reads the stored phone info, passing "GetPhoneInfo" as the name argument.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfUserPhoneNumberInfo>> GetPhoneInfo(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.UserPhone_GetPhoneAsync(),
                context  ,
                nameof(GetPhoneInfo)
            );
        }

        /// <summary>
        /// The onlyRequired flag is captured by the lambda and forwarded unchanged to the
        /// questionnaire endpoint.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfListOfQuestionnaireItemModel>> GetQuestions(bool onlyRequired, ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_GetQuestionnaireItemsAsync(onlyRequired),
                context  ,
                nameof(GetQuestions)
            );
        }

        /// <summary>
        /// Passes null as the client call's only argument.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfUserInfoResult>> GetUserInfo(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_GetUserInfoAsync(null),
                context  ,
                nameof(GetUserInfo)
            );
        }

        /// <summary>
        /// Cancels a pending phone change; takes no input beyond the context.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> PostPhoneCancelChange(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.UserPhone_ChangePhoneCancelAsync(),
                context: context
            );
        }

        /// <summary>
        /// The answers sequence is captured by reference, so the client receives whatever it holds
        /// when the lambda runs, not when this method is called.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfQuestionsErrorsModel>> PostAnswers(System.Collections.Generic.IEnumerable<QuestionAnswerModel> answersModel, ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_PostQuestionnaireAnswersAsync(answersModel),
                context  ,
                nameof(PostAnswers)
            );
        }

        /// <summary>
        /// The model carries only the code; its Password stays at the default, unlike in
        /// PostPhoneConfirmCode.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> PostEmailConfirmCode(string confirmCode, ApiMethodContext context)
        {
            var confirmModel = new PostConfirmCodeModel
            {
                ConfirmCode = confirmCode
            };
            return SendApiMethod(
                func: () => AppSettings.Client.UserEmail_PostEmailConfirmCodeAsync(confirmModel),
                context: context
            );
        }

        /// <summary>
        /// Wraps the address in NewEmailInfo. The confirm-code result it returns precedes
        /// PostEmailConfirmCode.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfConfirmCodeResultModel>> PostEmail(string email, ApiMethodContext context)
        {
            var emailModel = new NewEmailInfo
            {
                Email = email
            };
            return SendApiMethod(
                func: () => AppSettings.Client.UserEmail_PostEmailAsync(emailModel),
                context  ,
                nameof(PostEmail)
            );
        }

        /// <summary>
        /// Sends the code and the new password together in one PostConfirmCodeModel, and gets back
        /// an auth result rather than a bare ResultModel.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfAuthResultModel>> PostPhoneConfirmCode(string confirmCode, string newPassword, ApiMethodContext context)
        {
            var confirmModel = new PostConfirmCodeModel
            {
                ConfirmCode = confirmCode,
                Password = newPassword
            };
            return SendApiMethod(
                func: () => AppSettings.Client.UserPhone_PostPhoneConfirmCodeAsync(confirmModel),
                context  ,
                nameof(PostPhoneConfirmCode)
            );
        }

        /// <summary>
        /// Wraps the number in NewPhoneNumberInfo. The confirm-code result it returns precedes
        /// PostPhoneConfirmCode.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfConfirmCodeResultModel>> PostPhone(string phoneNumber, ApiMethodContext context)
        {
            var phoneModel = new NewPhoneNumberInfo
            {
                PhoneNumber = phoneNumber
            };
            return SendApiMethod(
                func: () => AppSettings.Client.UserPhone_PostPhoneAsync(phoneModel),
                context  ,
                nameof(PostPhone)
            );
        }

        /// <summary>
        /// Asks the server to send the email confirm code again; there is no request body.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> PostEmailConfirmCodeAgain(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.UserEmail_SendEmailConfirmCodeAsync(),
                context: context
            );
        }

        /// <summary>
        /// Phone counterpart of PostEmailConfirmCodeAgain.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> PostPhoneConfirmCodeAgain(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.UserPhone_SendPhoneConfirmCodeAsync(),
                context: context
            );
        }

        /// <summary>
        /// Identical request to AddReferrer; both names end in the same client method with the same
        /// argument.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> SetReferrer(ReferrerInfo referrerInfo, ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_AddReferrerInfoAsync(referrerInfo),
                context: context
            );
        }

        /// <summary>
        /// Wraps the password in SetPasswordModel, with no old password, and returns an auth
        /// result.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfAuthResultModel>> SetRequiredPassword(string password, ApiMethodContext context)
        {
            var passwordModel = new SetPasswordModel
            {
                Password = password
            };
            return SendApiMethod(
                func: () => AppSettings.Client.Password_SetAsync(passwordModel),
                context  ,
                nameof(SetRequiredPassword)
            );
        }

        /// <summary>
        /// Both passwords travel in one ChangePasswordModel; the auth result comes back as with
        /// SetRequiredPassword.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfAuthResultModel>> ChangePassword(string oldPassword, string newPassword, ApiMethodContext context)
        {
            var passwordModel = new ChangePasswordModel
            {
                OldPassword = oldPassword,
                NewPassword = newPassword
            };
            return SendApiMethod(
                func: () => AppSettings.Client.Password_ChangeAsync(passwordModel),
                context  ,
                nameof(ChangePassword)
            );
        }

        /// <summary>
        /// Email counterpart of PostPhoneCancelChange.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> PostEmailCancelChange(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.UserEmail_ChangeEmailCancelAsync(),
                context: context
            );
        }

        /// <summary>
        /// The attribute ids go to the client as a sequence, and an empty sequence is forwarded as
        /// it is.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfListOfPersonalOfferAttributeValueModel>> GetPersonalOfferAttributes(System.Collections.Generic.IEnumerable<int> attributes, ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.UserAttributes_GetPersonalOfferAttributesAsync(attributes),
                context  ,
                nameof(GetPersonalOfferAttributes)
            );
        }

        /// <summary>
        /// Sets a single attribute, addressed by id, to the given value model.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> SetPersonalOfferAttributes(int attributeId, PersonalOfferAttributeValueModel model, ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.UserAttributes_SetPersonalOfferAttributeAsync(attributeId, model),
                context: context
            );
        }

        /// <summary>
        /// Lists the user's login identifiers, passing "GetLogins" as the name argument.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfUserIdentifiersInfoResult>> GetLogins(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_GetLoginsAsync(),
                context  ,
                nameof(GetLogins)
            );
        }

        /// <summary>
        /// Fetches the list of account balances, passing "GetBalances" as the name argument.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfListOfAccountBalanceModel>> GetBalances(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_GetBalancesAsync(),
                context  ,
                nameof(GetBalances)
            );
        }

        /// <summary>
        /// Like GetUserInfo, passes null as the client call's only argument.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfDetailedBalanceInfoViewModel>> GetDetailedBalance(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_GetDetailedBalanceAsync(null),
                context  ,
                nameof(GetDetailedBalance)
            );
        }

        /// <summary>
        /// Fetches status entries as a list, passing "GetUserStatus" as the name argument.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfListOfPersonStatusViewModel>> GetUserStatus(ApiMethodContext context)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.UserStatus_GetStatusInfoAsync(),
                context  ,
                nameof(GetUserStatus)
            );
        }

        /// <summary>
        /// Context defaults to null, so callers may omit it, and SendApiMethod then receives null.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfSendDeregistrationConfirmCodeResultModel>> UserDeregistrationSendConfirmCode(ApiMethodContext context = null)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_SendDeregistrationConfirmCodeAsync(),
                context    ,
                nameof(UserDeregistrationSendConfirmCode)
            );
        }

        /// <summary>
        /// Context also defaults to null here. Meant to follow UserDeregistrationSendConfirmCode,
        /// whose sent code the confirmation model carries.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> UserDeregistrationConfirm(ConfirmDeregistrationModel confirmDeregistration, ApiMethodContext context = null)
        {
            return SendApiMethod(
                func: () => AppSettings.Client.User_ConfirmDeregistrationAsync(confirmDeregistration),
                context: context
            );
        }
    }
}
