/*
 * Validates phone input: its string form must be non-empty, it must match the model's Regexp, and
 * Value must be longer than 8 characters.
 */
using System.Text.RegularExpressions;
using FluentValidation;
using Caldavex.Core.Models;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.ViewModels.Validators
{
    public class PhoneInputValidator : AbstractValidator<PhoneInputData>
    {
        public PhoneInputValidator()
        {
            RuleFor(x => x.ToString())
                .NotNull()
                .NotEmpty()
                .WithMessage(model => Localize.GetText("Validator.OnlyNonEmpty.Text"));

            // A failed match maps to length 0 and so fails. A matching input with an 8-character
            // Value also fails, while one with a 9-character Value passes.
            RuleFor(x => Regex.Match(x.ToString(), x.Regexp, RegexOptions.None).Success ? x.Value.Length : 0)
                .GreaterThan(8)
                .WithMessage(model => Localize.GetText("Validator.PhoneInput.GreaterThan.Text"));
        }
    }
}
