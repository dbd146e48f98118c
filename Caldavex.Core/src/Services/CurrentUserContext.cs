/*
 * Keeps the signed-in user in memory and persists it as one account entry in a per-app account
 * store, filed under a fixed username. Saving turns the user into JSON and then Base64 in a single
 * "Content" property, writes it to the store, and then passes the OAuth tokens to a shared token
 * helper if one is registered. Loading reverses that encoding. Commit and the Set/Delete helpers
 * change the in-memory user first and save it afterwards. Store failures are reported through
 * App.SendException and come back as false or as CaldavexUser.Empty.
 */
using System;
using System.Linq;
using System.Text;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Services.AccountStore;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using Newtonsoft.Json;
using Xamarin.Auth;

namespace Caldavex.Core.Services
{
	public class CurrentUserContext : ICurrentUserContext
	{
		/// <summary>
		/// Saving, deleting and lookup all use this same username, so all three act on the same
		/// entry.
		/// </summary>
		internal const string CURRENT_USER_KEY = "currentUser";
		private readonly IAccountStoreResolver _accountStoreResolver;
		private readonly IAppSettings _appSettings;

		/// <summary>
		/// Never returns null: it falls back to CaldavexUser.Empty and keeps it until a stored user
		/// is loaded or set.
		/// </summary>
		public CaldavexUser CurrentUser => _currentUser ?? (_currentUser = CaldavexUser.Empty);

		/// <summary>
		/// This is null until a user is loaded or set, and DeleteUser sets it back to null, so the
		/// next read of CurrentUser gives a fresh Empty.
		/// </summary>
		private CaldavexUser _currentUser;

		public CurrentUserContext(IAccountStoreResolver accountStoreResolver, IAppSettings appSettings)
		{
			_accountStoreResolver = accountStoreResolver;
			_appSettings = appSettings;
		}

		public void LoadFromCache()
		{
			// A missing account or a failed read gives Empty, but bad Content data throws out of
			// this call, because FromModel runs outside GetAccount's try.
			_currentUser = GetAccount();
		}

		public bool DeleteUser()
		{
			// Only the fixed key identifies the deleted entry; the user's own fields go into
			// Content.
			var result = RemoveAccount(CurrentUser);
			if (result)
			{
				_currentUser = null;
			}

			return result;
		}

		/// <summary>
		/// Сохранение изменений в локальном хранилище.
		/// </summary>
		/// <param name="changedAction">Метод изменения текущего пользователя.</param>
		/// <returns>Возвращает результат записи. True - запись выполнена успешно.</returns>
		public bool Commit(Action<CaldavexUser> changedAction)
		{
			try
			{
				if (changedAction == null)
				{
					return false;
				}

				// The change is applied before saving, so if SaveAccount fails it stays in memory
				// without being stored.
				changedAction(CurrentUser);

				return SaveAccount(CurrentUser);
			}
			catch (Exception e)
			{
				App.SendException(e);

				return false;
			}
		}

		/// <summary>
		/// Return <c>true</c> if succes.
		/// </summary>
		public bool UpdateInfo()
		{
			return SaveAccount(CurrentUser);
		}

		/// <summary>
		/// Сохранение нового пользователя в локальном хранилище.
		/// </summary>
        /// <param name="newUser">Новый пользователь.</param>
        /// <returns>Возвращает результат записи. True - запись выполнена успешно.</returns>
		public bool NewUser(CaldavexUser newUser)
		{
			var result = SaveAccount(newUser);
			if (result)
			{
				_currentUser = newUser;
			}

			return result;
		}

		public bool SetSocialUser(SocialUser socialUser)
		{
			return Commit(user => user.SetSocial(socialUser));
		}

		public bool DeleteSocialUser(OAuthProviderType providerType)
		{
			return Commit(user => user.DeleteSocial(providerType));
		}

		public bool SetUserContext(CaldavexUser.Context userContext)
		{
			return Commit(user => user.UserContext = userContext);
		}

		private CaldavexUser GetAccount()
		{
			Account account = null;

			try
			{
				// .Result blocks until the store answers, and any failure is caught below as an
				// exception.
				var accounts = _accountStoreResolver.FindAccountsForServiceAsync(_appSettings.Environment.AppName).Result;
				account = accounts?.FirstOrDefault(x => x.Username == CURRENT_USER_KEY);
			}
			catch (Exception e)
			{
				App.SendException(e);
			}

			return account != null
					   ? FromModel(account)
					   : CaldavexUser.Empty;
		}

		private bool SaveAccount(CaldavexUser user)
		{
			try
			{
				_accountStoreResolver.SaveAsync(ToModel(user), _appSettings.Environment.AppName).Wait();
				// This runs only after the store write has finished; if it throws, the method
				// returns false even though the account was saved.
				SaveAccountToSharedStorage(user);

				return true;
			}
			catch (Exception e)
			{
				App.SendException(e);
			}

			return false;
		}

		/// <summary>
		/// Only OAuthToken is read here. A null user or token sends null tokens, and if no
		/// ICrossTokenHelper is registered nothing is shared.
		/// </summary>
		private void SaveAccountToSharedStorage(SocialUser user)
		{
			var token = user?.OAuthToken;
			if (Mvx.IoCProvider.TryResolve(out ICrossTokenHelper crossTokenHelper))
			{
				crossTokenHelper?.SaveAuthenticationData(new AuthModel(
					AppSettings.Current.Client.BaseUrl,
					token?.AccessToken,
					token?.RefreshToken,
					AppSettings.Current.Client.Settings.DeviceId));
			}
		}

		private bool RemoveAccount(CaldavexUser user)
		{
			try
			{
				_accountStoreResolver.DeleteAsync(ToModel(user), _appSettings.Environment.AppName).Wait();

				return true;
			}
			catch (Exception e)
			{
				App.SendException(e);
			}

			return false;
		}

		private Account ToModel(CaldavexUser user) => new Account(CURRENT_USER_KEY)
		{
			Properties =
				{
					{ "Content", Encrypt(user) },
				},
		};

		/// <summary>
		/// The user is serialized to JSON and the UTF-8 bytes are Base64-encoded; for example, "{}"
		/// becomes "e30=".
		/// </summary>
		private string Encrypt(CaldavexUser user)
		{
			var json = JsonConvert.SerializeObject(user);

			return Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
		}

		private CaldavexUser FromModel(Account account)
		{
			// A missing "Content" key or invalid Base64 throws here.
			var encryptedData = Convert.FromBase64String(account.Properties["Content"]);

			var json = Encoding.UTF8.GetString(encryptedData, 0, encryptedData.Length);

			return JsonConvert.DeserializeObject<CaldavexUser>(json);
		}
	}
}
