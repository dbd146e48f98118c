/*
 * Registers a new anonymous account with the gateway and installs it as the current user, one call
 * at a time. TryRegisterAnonymousUser holds a single-slot semaphore around PollyWrapper, which
 * runs RegisterAnonymousUserInternal. That method calls the registration service, stores the
 * returned tokens in the shared client settings, obtains an OAuth token and refreshes the user's
 * info. It then hands the user to the current user context, the messenger and local storage, in
 * that order.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Contexts;
using Caldavex.Core.Enums;
using Caldavex.Core.Exceptions;
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Messages;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json;
using System.Threading;

namespace Caldavex.Core.Providers
{
    internal class AnonymousUserProvider : IAnonymousUserProvider
    {
        private readonly IAppSettings _appSettings;
        private readonly IGatewayAuthorizationService _authorizationService;
        private readonly ILocalStorage _localStorage;
        private readonly IGatewayRegistrationService _registerService;
        private readonly ICurrentUserContext _userContext;

        /// <summary>
        /// One slot, so a second registration waits until the first finishes; IsBusy reads its free
        /// count.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        public AnonymousUserProvider(IAppSettings appSettings
            , ICurrentUserContext userContext
            , IGatewayAuthorizationService authorizationService
            , IGatewayRegistrationService registerService
            , ILocalStorage localStorage)
        {
            _appSettings = appSettings;
            _userContext = userContext;
            _authorizationService = authorizationService;
            _registerService = registerService;
            _localStorage = localStorage;
        }

        public async Task<CaldavexUser> TryRegisterAnonymousUser(ApiMethodContext context)
        {
            // Waiting sits outside the try, so Release runs only for a caller that actually
            // acquired the slot.
            await _semaphore.WaitAsync(context);

            try
            {
                return await PollyWrapper.Execute(ct => RegisterAnonymousUserInternal(context),
                    context, /*waitAndRetryCount*/3);
            }
            finally
            {
                _semaphore.Release();
            }
        }


        public bool IsBusy => _semaphore.CurrentCount == 0;


        private async Task<CaldavexUser> RegisterAnonymousUserInternal(ApiMethodContext context)
        {
            // Any value of IsAnonym, true or false, counts as an existing user.
            if (_userContext.CurrentUser.IsAnonym.HasValue)
            {
                throw new UserAlreadyExistsException();
            }

            // A fresh GUID string is the password; it is kept in UserContext because the Login
            // call below needs it.
            string password = Guid.NewGuid().ToString();
            var anonymousRegistrationModel = new AnonymousRegistrationModel
            {
                Password = password
            };

            var registration = await _registerService.RegistrationAnonym(anonymousRegistrationModel, context);

            var newUser = CaldavexUser.CreateAnonymUser(registration.ResultModel.Data.UserIdentifier?.ToString());
            var authResult = registration.ResultModel.Data.AuthResult;


            // With an AuthResult both tokens come from it; without one the access token falls back
            // to Data.AuthToken and the refresh token becomes null.
            var newAccessToken = authResult?.Access_token ?? registration.ResultModel.Data.AuthToken;
            var newRefreshToken = authResult?.Refresh_token;

            // Client settings change here, before UpdateInfo; an exception there that is not
            // Handled leaves the new tokens stored with no user installed.
            _appSettings.Client.AccessToken = newAccessToken;
            _appSettings.Client.RefreshToken = newRefreshToken;


            newUser.UserContext = new CaldavexUser.Context(newUser.IdUser, password);
            // Without an AuthResult the provider logs in itself and reads the OAuth token from the
            // client settings after Login; a failed login is only reported, and registration goes
            // on with OAuthToken unset.
            if (authResult == null)
            {
                try
                {
                    await _authorizationService.Login(newUser.IdUser, password);
                    newUser.OAuthToken = OAuthToken.FromClient(_appSettings.Client);
                }
                catch (Exception e)
                {
                    App.SendException(e);
                }
            }
            else
            {
                newUser.OAuthToken = OAuthToken.FromAuthResult(authResult);
            }
            try
            {
                // Business exceptions marked Handled are ignored; any other exception ends the
                // method before the user is installed.
                var command = new CaldavexUserUpdateContext(newUser);
                await command.UpdateInfo();
            }
            catch (ApiBusinessResponseException e) when (e.Handled)
            {
                // ignored
            }

            _userContext.NewUser(newUser);

            if (Mvx.IoCProvider.TryResolve(out IMvxMessenger messenger))
            {
                messenger.Publish(new AuthorizationMessage(this, newUser));
            }

            _localStorage.AddOrUpdateValue($"{CrossSettingsName.Anonym}",
                JsonConvert.SerializeObject(newUser));

            return newUser;
        }
    }
}
