using Caldavex.Core.Models;

namespace Caldavex.Module.SignUp.Providers
{
    // The registration steps by the keys of RegistrationActionModel.Value: the phone screen also takes the consents (subscriptions, offer).
    public static class UserActionTypePublicApi
    {
        public const int Phone = RegistrationActionModel.ChangePhoneKey;
        public const int Default = RegistrationActionModel.AcceptSubscriptionsConfirmKey;
        public const int OnlineBank = RegistrationActionModel.AcceptTenderOfferKey;
        public const int Mail = RegistrationActionModel.PasswordRequiredKey;
        public const int Questionnaire = RegistrationActionModel.QuestionsKey;
        public const int Card = RegistrationActionModel.AssignCard;
    }
}
