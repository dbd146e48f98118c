/*
 * Declares a contract for restoring a user's session and returning an authentication result.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Helpers.Interfaces
{
    public interface IReloginUserHelper
    {
        Task<AuthResultModel> TryReloginUser(CaldavexUser user);
    }
}
