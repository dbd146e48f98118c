/*
 * Validates card input as a whole: it passes only when the model's own IsValidInputData is true,
 * otherwise yielding one localized error.
 */
using Caldavex.Core.Models;

using FluentValidation;

namespace Caldavex.Core.ViewModels.Validators
{
    public class CardInputValidator : AbstractValidator<CardInputData>
    {
        public CardInputValidator()
        {
            RuleFor(x => x)
                .Must(x => x.IsValidInputData)
                .WithMessage(model => Localize.GetText("Validator.CardInput.InvalidInput.Text"));
        }
    }
}
