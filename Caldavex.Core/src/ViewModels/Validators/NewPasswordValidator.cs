/*
 * Checks a new-password form, like the change-password validator without the old password: both
 * fields must be non-null, non-empty and equal to each other.
 */
using Caldavex.Core.Models;

using FluentValidation;

namespace Caldavex.Core.ViewModels.Validators
{
    public class NewPasswordValidator : AbstractValidator<NewPasswordData>
    {
        public NewPasswordValidator()
        {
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

            // This match check runs alongside the emptiness rules, so two empty fields report the
            // empty message for each field but no mismatch.
            RuleFor(x => x.NewPassword)
                .Equal(x => x.ConfirmPassowrd)
                .WithMessage(model => Localize.GetText("Validator.Password.NotMatchPasswords"));
        }
    }
}
