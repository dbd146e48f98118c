/*
 * FluentValidation rules for the reset-start model, which require NotifierIdentity to be non-null
 * and non-empty and give a localized message on failure.
 */
using FluentValidation;
using Caldavex.Core;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.ResetPassword.ViewModels.Validators
{
    public class RPStartModelValidator : AbstractValidator<ResetPasswordStartModel>
    {
        public RPStartModelValidator()
        {
            // NotEmpty rejects null, empty and whitespace-only strings, so " " fails here as well.
            DefaultValidatorOptions.WithMessage(RuleFor(x => x.NotifierIdentity).NotEmpty(), model => Localize.GetText("Validator.OnlyNonEmpty.Text"));
            DefaultValidatorOptions.WithMessage(RuleFor(x => x.NotifierIdentity).NotNull(), model => Localize.GetText("Validator.OnlyNonEmpty.Text"));
        }
    }
}
