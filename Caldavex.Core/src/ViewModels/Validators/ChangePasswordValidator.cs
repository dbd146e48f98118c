/*
 * Checks a password-change form: the old, new and confirmation passwords must each be non-null and
 * non-empty, and the new password must equal the confirmation.
 */
using Caldavex.Core.Models;

using FluentValidation;

namespace Caldavex.Core.ViewModels.Validators
{
    public class ChangePasswordValidator : AbstractValidator<ChangePasswordData>
    {
        public ChangePasswordValidator()
        {
            // NotNull and NotEmpty share the same message, so a null value and an empty value
            // report identical text.
            RuleFor(x => x.OldPassword)
                .NotNull()
                .WithMessage(model => Localize.GetText("Validator.Password.MustNotEmpy"))
                .NotEmpty()
                .WithMessage(model => Localize.GetText("Validator.Password.MustNotEmpy"));

            RuleFor(x => x.NewPassword)
                .NotNull()
                .WithMessage(model => Localize.GetText("Validator.Password.MustNotEmpy"))
                .NotEmpty()
                .WithMessage(model => Localize.GetText("Validator.Password.MustNotEmpy"));

            RuleFor(x => x.ConfirmPassowrd)
                .NotNull()
                .WithMessage(model => Localize.GetText("Validator.Password.MustNotEmpy"))
                .NotEmpty()
                .WithMessage(model => Localize.GetText("Validator.Password.MustNotEmpy"));

            // Values are compared as given, so for example "abc" and "abc " fail to match; when
            // both are null this check passes but the emptiness rules above already fail.
            RuleFor(x => x.NewPassword)
                .Equal(x => x.ConfirmPassowrd)
                .WithMessage(model => Localize.GetText("Validator.Password.NotMatchPasswords"));
        }
    }
}
