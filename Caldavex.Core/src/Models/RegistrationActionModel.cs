/*
 * Represents the next registration step as both an SDK UserActionType and a stable integer key,
 * mapping between them in both directions. Equality between models compares only the integer
 * Value, while the == and != operators against a UserActionType compare NextActionType. A model
 * built with no next action through the public nullable constructor counts as finished
 * registration.
 */
using System;
using Caldavex.Core.Exceptions;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Models
{
    public class RegistrationActionModel
    {
        public const int ChangePhoneKey = 0;
        public const int AcceptSubscriptionsConfirmKey = 1;
        public const int AcceptTenderOfferKey = 2;
        public const int PasswordRequiredKey = 3;
        public const int QuestionsKey = 4;
        public const int AssignCard = 5;
        
        /// <summary>
        /// Unlike the public nullable constructor, the finished flag comes from the caller instead
        /// of being derived from a null action.
        /// </summary>
        internal RegistrationActionModel(UserActionType? nextActionType, bool isRegistrationFinished)
        {
            NextActionType = nextActionType;
            if (nextActionType != null)
                Value = ValueFromUserAction(nextActionType);
            IsRegistrationFinished = isRegistrationFinished;
        }

        /// <summary>
        /// Builds from a stored key; an unmapped key such as 9 keeps Value 9 but leaves
        /// NextActionType null, and the model never counts as finished.
        /// </summary>
        public RegistrationActionModel(int value)
        {
            Value = value;
            NextActionType = UserActionFromValue(value);
            IsRegistrationFinished = false;
        }

        public RegistrationActionModel(UserActionType? nextActionType = null)
        {
            NextActionType = nextActionType;
            // With no action, Value keeps its default 0.
            if (nextActionType != null)
                Value = ValueFromUserAction(nextActionType);
            IsRegistrationFinished = nextActionType == null;
        }

        public int Value { get; }

        public UserActionType? NextActionType { get; }

        public bool IsRegistrationFinished { get; }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// Two models with the same key are equal whatever their flag or action; GetHashCode uses
        /// the same Value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is not RegistrationActionModel model)
                return false;
            return Value == model.Value;
        }

        private int ValueFromUserAction(UserActionType? actionType)
        {
            if (actionType == null)
                throw new UnknownRegistrationStepException("Unknown action type");
            
            // Each mapped action gets its key constant, e.g. ActionCreatePassword gives 3; any
            // other action throws UnknownRegistrationStepException named after the enum member, or
            // with an empty message if it has no name.
            return actionType switch
            {
                UserActionType.ActionConfirmPhone => ChangePhoneKey,
                UserActionType.ScenarioOptInInformPush => AcceptSubscriptionsConfirmKey,
                UserActionType.ScenarioAcceptSubscription => AcceptTenderOfferKey,
                UserActionType.ActionCreatePassword => PasswordRequiredKey,
                UserActionType.CheckQuestionnaire => QuestionsKey,
                UserActionType.ActionAssignCard => AssignCard,
                _ => throw new UnknownRegistrationStepException(Enum.GetName(typeof(UserActionType), actionType) ?? "")
            };
        }

        private UserActionType? UserActionFromValue(int value)
        {
            return value switch
            {
                ChangePhoneKey => UserActionType.ActionConfirmPhone,
                AcceptSubscriptionsConfirmKey => UserActionType.ScenarioOptInInformPush,
                AcceptTenderOfferKey => UserActionType.ScenarioAcceptSubscription,
                PasswordRequiredKey => UserActionType.ActionCreatePassword,
                QuestionsKey => UserActionType.CheckQuestionnaire,
                AssignCard => UserActionType.ActionAssignCard,
                _ => null
            };
        }

        public static bool operator ==(RegistrationActionModel model, UserActionType actionType)
        {
            // A null model is never equal to an action, so != returns true for it.
            if ((object)model == null)
                return false;

            return model.NextActionType == actionType;
        }

        public static bool operator !=(RegistrationActionModel model, UserActionType actionType)
        {
            if ((object)model == null)
                return true;

            return model.NextActionType != actionType;
        }
    }
}
