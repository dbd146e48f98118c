/*
 * Wraps the outcome of an API call as a ResultState plus an error message. The generic subclass
 * also carries the SDK ResultModel and sorts failures into business, fatal and validation errors,
 * each feeding MessageError. Callers can show that message in a dialog, test a form field for
 * validation errors, or turn it into an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MvvmCross;
using MvvmCross.Exceptions;
using Caldavex.PublicApi.SDK;
using Newtonsoft.Json;
using ResultState = Caldavex.PublicApi.SDK.ResultState;

namespace Caldavex.Core.Models
{
    public class ResultWrapper
    {
        public ResultWrapper(bool hasResult)
            : this(hasResult ? ResultState.Success : ResultState.Error)
        {
        }

        public ResultWrapper(ResultState state)
        {
            State = state;
        }

        public ResultWrapper(string errorText)
            : this(ResultState.Error)
        {
            MessageError = errorText;
        }

        public bool HasResult => State == ResultState.Success;

        /// <summary>
        /// Any state other than Success, including ValidationError, counts as an error.
        /// </summary>
        public bool HasErrors => !HasResult;

        public virtual string MessageError { get; }

        public ResultState State { get; }

        public Exception ToException() => new MvxException(MessageError);

        public override string ToString()
        {
            // On success the whole wrapper is serialized to JSON; on failure only the message is
            // returned.
            return !HasResult ? MessageError : JsonConvert.SerializeObject(this);
        }
    }

    public sealed class ResultWrapper<T> : ResultWrapper
        where T : ResultModel
    {
        public ResultWrapper(ValidationApiException exception)
            : base(ResultState.ValidationError)
        {
            // ToList gives a list that can be counted and searched later.
            ValidationErrors = exception.ValidationErrors.ToList();
        }

        public ResultWrapper(T resultModel)
            : base(resultModel?.Result?.State ?? ResultState.Error)
        {
            ResultModel = resultModel;
            // A null model or one without Result yields Error. Error stores the model's message as
            // fatal text; any other non-success state stores it as business text.
            if (State == ResultState.Error)
                FatalErrorText = resultModel?.Result?.Message;
            else if (State != ResultState.Success)
                BusinessErrorText = resultModel?.Result?.Message;
        }

        public bool IsBusinessError => !string.IsNullOrEmpty(BusinessErrorText);

        public bool IsFatalError => !string.IsNullOrEmpty(FatalErrorText);

        public bool IsValidationError => ValidationErrors is { Count: > 0 };

        public string BusinessErrorText { get; }

        public string FatalErrorText { get; }

        public List<ValidationError> ValidationErrors { get; }

        private string ValidationErrorsAsOneString
        {
            get
            {
                if (ValidationErrors != null)
                    return string.Join("\n", ValidationErrors.SelectMany(x => x.ErrorMessages));

                return string.Empty;
            }
        }

        public override string MessageError
        {
            get
            {
                // Checked in this order, so business text wins when several are set; with none,
                // the message is empty.
                if (IsBusinessError)
                    return BusinessErrorText;

                if (IsFatalError)
                    return FatalErrorText;

                if (IsValidationError)
                    return ValidationErrorsAsOneString;

                return string.Empty;
            }
        }

        public T ResultModel { get; }

        public async Task<bool> NotifyAboutEveryError()
        {
            if (!HasErrors)
                return false;
            
            // Without a registered IUserDialogs nothing is shown and false is returned, as when
            // there is no error.
            if (!Mvx.IoCProvider.TryResolve(out IUserDialogs userDialogs))
                return false;
            
            await userDialogs.AlertAsync(MessageError, Localize.GetText("Errors.Title"));
            return true;
        }

        public bool IsErrorOnField(string fieldName)
        {
            if (!IsValidationError)
                return false;
            
            return ValidationErrors.FirstOrDefault(x => x.Field == fieldName) != null;
        }
        
        public override string ToString()
        {
            return !HasResult ? MessageError : JsonConvert.SerializeObject(ResultModel);
        }

        public static implicit operator ResultWrapper<T>(T resultModel)
        {
            // Lets a method returning ResultWrapper<T> return the model directly; state and error
            // texts follow the ResultModel constructor.
            return new ResultWrapper<T>(resultModel);
        }
    }
}
