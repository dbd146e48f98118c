/*
 * Contract for saving and loading an AuthModel of authentication data.
 */
namespace Caldavex.Core.Helpers.Interfaces
{
    public interface ICrossDataHelper
    {
        void SaveAuthenticationData(AuthModel model);

        AuthModel LoadAuthenticationData();
    }
}
