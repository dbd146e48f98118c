/*
 * Saves, deletes and finds Xamarin.Auth accounts grouped under a service id string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.AccountStore
{
    public interface IAccountStoreResolver
    {
        Task SaveAsync(Xamarin.Auth.Account account, string serviceId);

        Task DeleteAsync(Xamarin.Auth.Account account, string serviceId);

        Task<List<Xamarin.Auth.Account>> FindAccountsForServiceAsync(string serviceId);
    }
}
