/*
 * Stores Xamarin.Auth accounts in Xamarin.Essentials SecureStorage as one JSON list per service
 * id. Save and delete read the whole list, change it, and write all of it back. Save replaces any
 * existing entries with the same username, so a save keeps a single entry for that username.
 */
using Caldavex.Core.Services.AccountStore;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Auth;
using Xamarin.Essentials;

namespace Caldavex.Core.Droid.Implements
{    
    public class SecureStorageAccountStore : IAccountStoreResolver
    { 
        public async Task<List<Account>> FindAccountsForServiceAsync(string serviceId)
        {
            // SecureStorage returns null when nothing has been stored under this service id yet.
            string result = await SecureStorage.GetAsync(serviceId);

            List<Account> accounts;
            try
            {
                // A missing (null) entry or unreadable JSON throws here, and the catch turns
                // either case into an empty list.
                accounts = JsonConvert.DeserializeObject<List<Account>>(result);
            }
            catch
            {
                accounts = new List<Account>();
            }
            return accounts;

        }

        public async Task SaveAsync(Account account, string serviceId)
        {
            var accounts = await FindAccountsForServiceAsync(serviceId);
            // Remove accounts that exist for this username
            accounts.RemoveAll(a => a.Username == account.Username);
            // Add the new account
            accounts.Add(account);

            var serializedAccounts = JsonConvert.SerializeObject(accounts);
            // The full list replaces the previous value stored under the service id.
            await SecureStorage.SetAsync(serviceId, serializedAccounts);
        }

        public async Task DeleteAsync(Account account, string serviceId)
        {
            var accounts = await FindAccountsForServiceAsync(serviceId);
            // Remove accounts that exist for this username
            accounts.RemoveAll(a => a.Username == account.Username);

            var serializedAccounts = JsonConvert.SerializeObject(accounts);
            // The list is written back even when no account matched, so an unreadable entry is
            // overwritten.
            await SecureStorage.SetAsync(serviceId, serializedAccounts);
        }
    }
}
