/*
 * Holds the connection data for the Caldavex server: the main, authorization and file-storage
 * URLs, the client id and public key strings, and the identifiers of the offer and privacy-policy
 * files. All values are read-only strings.
 */
using Caldavex.Core.Attributes;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface ICaldavexEndpoint
    {
        [Display("Адрес сервера")]
        string AppUrl { get; }

        [Display("Адрес сервера авторизации")]
        string AuthorizationUrl { get; }

        [Display("Адресс файлового хранилища сервера")]
        string FileStorageUrl { get; }

        [Display("Идентификатор приложения для Caldavex")]
        string ClientId { get; }

        [Display("Идентификатор приложения для Caldavex")]
        string PublicKey { get; }

        [Display("Идентификатор файла оферты")]
        string OfferId { get; }

        [Display("Идентификатор файла политики конфеденциальности")]
        string PrivacyId { get; }
    }
}
