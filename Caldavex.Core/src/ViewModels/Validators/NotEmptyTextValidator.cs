/*
 * Rejects a null or empty string with one localized message; NotEmpty already fails on null, so a
 * null input reports that message twice, once per rule.
 */
using FluentValidation;

namespace Caldavex.Core.ViewModels.Validators
{
    public class NotEmptyTextValidator : AbstractValidator<string>
    {
        public NotEmptyTextValidator()
        {
            RuleFor(x => x)
                .NotEmpty()
                .WithMessage(model => Localize.GetText("Validator.OnlyNonEmpty.Text"));

            RuleFor(x => x)
                .NotNull()
                .WithMessage(model => Localize.GetText("Validator.OnlyNonEmpty.Text"));
        }
    }
}
