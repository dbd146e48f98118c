/*
 * FluentValidation rules for the reset-confirm model: NotifierIdentity must be non-null and
 * non-empty, and ConfirmCode and NewPassword must be non-empty. Each failure maps to a localized
 * message key.
 */
using FluentValidation;
using Caldavex.Core;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.ResetPassword.ViewModels.Validators
{
    public class RPConfirmModelValidator : AbstractValidator<ResetPasswordConfirmModel>
    {
        public RPConfirmModelValidator()
        {
            // NotEmpty also fails on null, so a null identity fails both this rule and the NotNull
            // rule below, each with the same message.
            DefaultValidatorOptions.WithMessage(RuleFor(x => x.NotifierIdentity).NotEmpty(), model => Localize.GetText("Validator.OnlyNonEmpty.Text"));
            DefaultValidatorOptions.WithMessage(RuleFor(x => x.NotifierIdentity).NotNull(), model => Localize.GetText("Validator.OnlyNonEmpty.Text"));
            DefaultValidatorOptions.WithMessage(RuleFor(x => x.ConfirmCode).NotEmpty(), model => Localize.GetText("RPCodeConfirmAndSetNewPasswordViewModel.Errors.NotHaveCode"));
            DefaultValidatorOptions.WithMessage(RuleFor(x => x.NewPassword).NotEmpty(), model => Localize.GetText("Validator.Password.MustNotEmpy"));
        }
    }
}
