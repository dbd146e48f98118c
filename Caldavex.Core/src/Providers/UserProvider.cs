/*
 * Manages the signed-in user session. It logs in with credentials, with a two-factor code or with
 * a ready OAuth token, stores the resulting user in the current user context, and keeps the API
 * client's access and refresh tokens in step with that user. All login paths run through
 * LoginProcessing, which turns any exception into a failed AuthResultModel. Initialize loads the
 * cached user and then validates or renews its token, falling back to Logout otherwise. Logout
 * clears the user, the tokens and the API cache, then restores a stored anonymous user when that
 * user's token still works.
 */
using System;
using System.Threading.Tasks;
using Caldavex.PublicApi.SDK;
using Caldavex.Core.Contexts;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Messages;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Repository.Interfaces;
using Caldavex.Core.Services.Extensions;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Acr.UserDialogs;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Core.Providers
{
	/// <summary>
	/// Provider for working with user data
	/// To abstract the specific implementation, we start using IUserProvider
	/// </summary>
	public class UserProvider : IUserProvider
	{
		private readonly IAppSettings _appSettings;
		private readonly IGatewayAuthorizationService _authorizationService;
		private readonly Lazy<IUserDialogs> _lazyUserDialogs;
		private readonly ILocalStorage _localStorage;
		private readonly IMvxMessenger _messenger;
		private readonly IOAuthTokenHelper _oAuthTokenHelper;
		private readonly IReloginUserHelper _reloginUserHelper;
		private readonly IRepository _repository;
		private readonly ICurrentUserContext _userContext;
		/// <summary>
		/// Holds the credentials of the last login that asked for a second factor. It stays (null,
		/// null) until that happens.
		/// </summary>
		private (string Username, string Password) _twoFactorLogin;

		public UserProvider(IAppSettings appSettings, IGatewayAuthorizationService authorizationService, ILocalStorage localStorage,
			IMvxMessenger messenger, IOAuthTokenHelper oAuthTokenHelper, IReloginUserHelper reloginUserHelper, IRepository repository,
			ICurrentUserContext userContext)
		{
			_appSettings = appSettings;
			_authorizationService = authorizationService;
			// The dialog service is resolved from the IoC container only the first time a dialog
			// or loading indicator is needed.
			_lazyUserDialogs = new Lazy<IUserDialogs>(() => MvvmCross.Mvx.IoCProvider.Resolve<IUserDialogs>());
			_localStorage = localStorage;
			_messenger = messenger;
			_oAuthTokenHelper = oAuthTokenHelper;
			_reloginUserHelper = reloginUserHelper;
			_repository = repository;
			_userContext = userContext;
		}

		/// <summary>
		/// true - if current user anonym;
		/// false - if current user is registered;
		/// null - if user is not properly defined
		/// </summary>
		public bool? IsAnonym => _userContext.CurrentUser?.IsAnonym;

		public async Task<AuthResultModel> Login(OAuthToken oauthToken)
		{
			// A ready token skips the server login, and the user info is still loaded and stored
			// by LoginProcessing.
			return await LoginProcessing(() =>
				Task.FromResult(oauthToken));
		}

		public Task<AuthResultModel> Login(string username, string password) => Login(username, password, null);

		/// <summary>
		/// The second factor is sent as token and code joined by a colon, e.g. "abc" and "123" give
		/// "abc:123".
		/// </summary>
		public Task<AuthResultModel> LoginTwoFactor(string twoFactorToken, string confirmCode) =>
			Login(_twoFactorLogin.Username, _twoFactorLogin.Password, twoFactorToken + ":" + confirmCode);

		/// <summary>
		/// Every exception rethrown below is caught by LoginProcessing and returned as a failed
		/// AuthResultModel, so callers never see it thrown.
		/// </summary>
		private async Task<AuthResultModel> Login(string username, string password, string twoFactorAuthentication)
		{
			return await LoginProcessing(async () =>
			{
				OAuthToken oAuthToken;
				try
				{
					var apiMethodContext = ApiMethodContext.Default;
					await _authorizationService.Login(username, password, apiMethodContext, twoFactorAuthentication);
					// After a successful server login, the token is read back from the client
					// settings.
					oAuthToken = OAuthToken.FromClient(_appSettings.Client);
				}
				catch (AuthentificationException ex) when (ex.ErrorCode == "CaptchaResponseRequired")
				{
					// This filtered catch comes before the general one, so a captcha request is
					// rethrown without restoring the client tokens.
					throw;
				}
				catch (Authentification2FAException)
				{
					// Kept for LoginTwoFactor, which repeats this login with the code.
					_twoFactorLogin = (username, password);
					throw;
				}
				catch (Exception)
				{
					// After any other failure, the client tokens are reset to those of the user
					// still in the context, or to null if that user has none.
					_appSettings.Client.AccessToken = _userContext.CurrentUser?.OAuthToken?.AccessToken;
					_appSettings.Client.RefreshToken = _userContext.CurrentUser?.OAuthToken?.RefreshToken;

					throw;
				}
				return oAuthToken;
			});
		}

		/// <summary>
		/// UserContext update
		/// </summary>
		/// <param name="newUser"></param>
		/// <returns></returns>
		public Task NewUser(CaldavexUser newUser)
		{
			// Runs the context update on the thread pool and drops the bool it returns.
			return Task.Run(() => { return _userContext.NewUser(newUser); });
		}

		/// <summary>
		/// Logout user from application
		/// </summary>
		/// <param name="showLoading"></param>
		/// <param name="confirmationNeeded"></param>
		public async Task<ResultWrapper> Logout(bool showLoading = true, bool confirmationNeeded = false)
		{
			var confirmConfig = new ConfirmConfig
			{
				Title = Localize.GetText("Exit.Dialog.Title"),
				Message = Localize.GetText("Exit.Dialog.Message"),
				OkText = Localize.GetText("Exit.Dialog.Ok"),
				CancelText = Localize.GetText("Exit.Dialog.Cancel")
			};

			// A declined confirmation returns a false result before anything is cleared.
			if (confirmationNeeded && !await _lazyUserDialogs.Value.ConfirmAsync(confirmConfig))
			{
				return new ResultWrapper(false);
			}

			try
			{
				if (showLoading)
				{
					_lazyUserDialogs.Value.ShowLoading();
				}

				//remove user info
				_userContext.DeleteUser();

				_appSettings.Client.AccessToken = null;
				_appSettings.Client.RefreshToken = null;

				//clear cache (anonym info and other)
				_repository.RemoveAll<ApiCacheModel>();

				// This runs after the cache is cleared and the tokens are nulled, so an anonymous
				// user from storage may become the current user before the message is published.
				await TryGetAnonymFromStorage();

				_messenger.Publish(new AuthorizationMessage(this, _userContext.CurrentUser));

				return new ResultWrapper(true);
			}
			catch (Exception ex)
			{
				// Failures are reported and returned as a wrapper carrying the exception message.
				// The finally block still hides the loading indicator.
				App.SendException(ex);
				return new ResultWrapper(ex.Message);
			}
			finally
			{
				if (showLoading)
				{
					_lazyUserDialogs.Value.HideLoading();
				}
			}
		}

		public async Task<bool> UpdateCardsInfo(bool showLoading = true)
		{
			try
			{
				// Cards are updated before attributes, and any exception from either turns into
				// false.
				var userUpdateContext = new CaldavexUserUpdateContext(_userContext.CurrentUser);
				await userUpdateContext.UpdateCards();

				await userUpdateContext.UpdateAttributes();

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Called before starting main provider methods
		/// </summary>
		/// <returns></returns>
		public async Task EnsureInitialized()
		{
			// Initialization runs only when there is no user or the user has no token.
			if (_userContext.CurrentUser?.OAuthToken == null)
			{
				await Initialize();
			}
		}

		/// <summary>
		/// Define anonym or registered user in the application
		/// </summary>
		public async Task Initialize()
		{
			_userContext.LoadFromCache();
			// This relies on LoadFromCache leaving a CurrentUser, because its OAuthToken is read
			// without a null check.
			if (await TryUpdateToken(_userContext.CurrentUser.OAuthToken))
			{
				_messenger.Publish(new AuthorizationMessage(this, _userContext.CurrentUser));
			}
			else
			{
				// When the token cannot be validated or renewed, the session is cleared silently,
				// without the loading indicator or a confirmation.
				await Logout(false);
			}
		}

		/// <summary>
		/// Update client with OAuth token information
		/// </summary>
		/// <param name="oauthToken"></param>
		/// <returns>true/false if update successfull</returns>
		private async Task<bool> TryUpdateToken(OAuthToken oauthToken)
		{
			if (oauthToken == null)
			{
				return false;
			}

			try
			{
				//Check if token is invalid
				if (!_oAuthTokenHelper.CheckExpiredToken(oauthToken))
				{
					_ = _appSettings.Client.AccessToken = oauthToken.AccessToken;
					_ = _appSettings.Client.RefreshToken = oauthToken.RefreshToken;
					return true;
				}

				//Or try to relogin
				return (await TryReloginCurrentUser()).IsSuccess;
			}
			catch (Exception ex)
			{
				// Exceptions from the expiry check or the relogin are reported and treated as an
				// invalid token.
				App.SendException(ex);
				return false;
			}
		}

		/// <summary>
		/// Load anonym user from storage and login like anonym
		/// </summary>
		/// <returns></returns>
		private async Task TryGetAnonymFromStorage()
		{
			// The anonymous user is stored as JSON under the Anonym settings key. An empty value
			// means none is saved.
			var anonymUserJsonString = _localStorage.GetValueOrDefault($"{CrossSettingsName.Anonym}", "");
			if (!string.IsNullOrEmpty(anonymUserJsonString))
			{
				var user = JsonConvert.DeserializeObject<CaldavexUser>(anonymUserJsonString);

				await NewUser(user);
			}

			// The check runs on whatever user the context holds, whether or not one was loaded
			// from storage. The entry is saved again only for an anonymous user with a usable
			// token, so a renewed token is persisted.
			if (await TryUpdateToken(_userContext.CurrentUser.OAuthToken) && _userContext.CurrentUser.IsAnonym is true)
			{
				_localStorage.AddOrUpdateValue($"{CrossSettingsName.Anonym}", JsonConvert.SerializeObject(_userContext.CurrentUser));

				return;
			}
			else
			{
				// Any other outcome clears the stored entry, so a bad anonymous user is not
				// restored on the next logout.
				_localStorage.AddOrUpdateValue($"{CrossSettingsName.Anonym}", "");
			}
		}

		/// <summary>
		/// Re-authorize current user using access token
		/// </summary>
		public async Task<AuthResultModel> TryReloginCurrentUser()
		{
			var reloginResult = await _reloginUserHelper.TryReloginUser(_userContext.CurrentUser);

			// A failed relogin returns unchanged and leaves both the context and the client tokens
			// as they were.
			if (!reloginResult.IsSuccess)
			{
				return reloginResult;
			}

			_userContext.Commit(user =>
			{
				user.OAuthToken = reloginResult.OAuthToken;
			});

			_appSettings.Client.AccessToken = reloginResult.OAuthToken.AccessToken;
			_appSettings.Client.RefreshToken = reloginResult.OAuthToken.RefreshToken;
			return reloginResult;
		}

		public async Task<ResultWrapper> UpdateOAuthToken(OAuthToken oauthToken)
		{
			if (oauthToken == null)
			{
				return await Task.FromResult(new ResultWrapper(false));
			}

			// The commit result becomes the wrapper's success flag, but the client tokens are set
			// even when the commit fails.
			bool reloginResult = _userContext.Commit((user) =>
			{
				user.OAuthToken = oauthToken;
			});

			_appSettings.Client.AccessToken = oauthToken.AccessToken;
			_appSettings.Client.RefreshToken = oauthToken.RefreshToken;

			return await Task.FromResult(new ResultWrapper(reloginResult));
		}

		public async Task DeleteAnonymUser()
		{
			// The stored entry is cleared first, so the Logout that follows finds no anonymous
			// user to restore.
			_localStorage.AddOrUpdateValue($"{CrossSettingsName.Anonym}", "");
			await Logout(false);
		}
		private async Task<AuthResultModel> LoginProcessing(Func<Task<OAuthToken>> getOAuthTokenFunc)
		{
			try
			{
				OAuthToken tokens = await getOAuthTokenFunc.Invoke();
				// The client tokens are set before the user info is fetched. If UpdateInfo then
				// throws, they stay set and the exception becomes a failed result.
				_appSettings.Client.AccessToken = tokens?.AccessToken;
				_appSettings.Client.RefreshToken = tokens?.RefreshToken;

				var userUpdateContext = new CaldavexUserUpdateContext(null);
				CaldavexUser user = await userUpdateContext.UpdateInfo();
				user.OAuthToken = tokens;

				// The authorization message is published only when the context accepts the new
				// user. Otherwise the result is Fail even though the client tokens were already
				// changed.
				if (_userContext.NewUser(user))
				{
					_messenger.Publish(new AuthorizationMessage(this, user));

					return AuthResultModel.FromToken(tokens);
				}
				else
				{
					return AuthResultModel.Fail;
				}
			}
			catch (Exception ex)
			{
				return AuthResultModel.FromException(ex);
			}
		}

	}
}
