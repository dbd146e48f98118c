/*
 * Server-specific limits and switches; the nullable members can be left without a value, unlike
 * CardNumberOfDigits, which is a plain int.
 */
using Caldavex.Core.Attributes;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface IServerSettings
    {
        /// <summary>
        /// Nullable, so a code length may be absent.
        /// </summary>
        [Display("Количество символом в коде подтверждения")]
        int? VerifyPhoneCodeLength { get; }

        [Display("Принудительно отключить авторизацию через соц. сети")]
        bool? ForceDisableInputSocial { get; }

        [Display("Количество знаков при вводе карты.")]
        int CardNumberOfDigits { get; }

        [Display("Валидация номера карты")]
        bool? CardValidationEnabled { get; }
    }
}
