/*
 * No EnumMember attributes: values are Error 0, IncorrectLoginOrPassword 1, Blocked 2.
 */
namespace Caldavex.PublicApi.SDK
{
    public enum AuthenticationErrorCode
    {
        Error,
        IncorrectLoginOrPassword,
        Blocked
    }
}
