/*
 * Runs FluentValidation validators, resolved by type from the MvvmCross container, against an
 * object. Depending on the method, it either shows the first error in an alert and returns a bool,
 * or throws a ValidationException. The dialog service is resolved on first use and kept in a
 * static field for all later calls.
 */
using System.Linq;
using Acr.UserDialogs;
using FluentValidation;
using FluentValidation.Results;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross;

namespace Caldavex.Core.Extensions
{
  public static class ValidatorExtension
  {
    private static IUserDialogs userDialogs;
    private static IUserDialogs UserDialogs => userDialogs ?? (userDialogs = Mvx.IoCProvider.Resolve<IUserDialogs>());

    /// <summary>
    /// With withMessages set to false, the result is returned without any alert.
    /// </summary>
    public static bool ValidateData<TValidator>(this IBaseViewModel viewModel, object instance, bool withMessages = true) where TValidator : class, IValidator
    {
      var validator = Mvx.IoCProvider.Resolve<TValidator>();

      return ValidateWithNotify(validator, instance, withMessages);
    }

    /// <summary>
    /// В случаи, когда колекция с ошибками имеет первый элемент не пустой, с ошибкой, в итоге в консадрах будет ошибка:
    /// FluentValidation.ValidationException
    /// </summary>
    /// <param name="instance">Проверяемый объект</param>
    /// <exception cref="FluentValidation.ValidationException"></exception>
    public static void ValidateDataAndThrow<TValidator>(this IBaseViewModel viewModel, object instance) where TValidator : class, IValidator
    {
      var validator = Mvx.IoCProvider.Resolve<TValidator>();

      ValidateAndThrow(validator, instance);
    }

    public static bool ValidateWithNotify(this IValidator validator, object instance)
    {
      return ValidateWithNotify(validator, instance, true);
    }

    public static void ValidateAndThrow(this IValidator validator, object instance)
    {
      // The non-generic IValidator needs a context built over an object.
      var result = validator.Validate(new ValidationContext<object>(instance));

      if (!result.IsValid)
      {
        string message = result.Errors.First().ErrorMessage;
        // If the first error has an empty message, FluentValidation builds the message from all
        // the errors. Otherwise that first message becomes the exception's message.
        if (string.IsNullOrEmpty(message)) throw new ValidationException(result.Errors);

        throw new ValidationException(message, result.Errors);
      }
    }
    private static bool ValidateWithNotify(IValidator validator, object instance, bool withMessages)
    {
      var result = validator.Validate(new ValidationContext<object>(instance));

      if (result.IsValid)
        return result.IsValid;

      if (!withMessages)
        return result.IsValid;

      var error = result.Errors.FirstOrDefault();

      // Only the first error is shown, under a localized title. The method still returns false
      // after the alert.
      UserDialogs.Alert(error?.ErrorMessage, Localize.GetText("Validator.Title"));

      return result.IsValid;
    }
  }
}
