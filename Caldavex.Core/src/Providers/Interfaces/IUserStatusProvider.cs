/*
 * Contract for fetching a list of person status view models, optionally using an API method
 * context.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers.Interfaces
{
    public interface IUserStatusProvider
    {
        Task<IList<PersonStatusViewModel>> GetUserStatus(ApiMethodContext context = null);
    }
}
