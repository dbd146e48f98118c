/*
 * Acts as the authentication filter around service requests, with hooks before a request, after a
 * result and after an exception. Before a request that needs auth, it waits for any user to appear
 * and fails if none does; results always pass through. When a request fails with an authentication
 * exception, it first tries to log the user back in. If that fails, it arms a wait tied to the
 * next authorization message and the request's cancellation, logs out a signed-in user and offers
 * sign-in or deletes an anonymous one, then reports an auth error.
 */
using Acr.UserDialogs;
using Caldavex.Core.Extensions;
using Caldavex.Core.Messages;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Models;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Caldavex.PublicApi.SDK;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Filters
{
    public class AuthServiceFilter : IServiceFilter
    {
        private readonly IMvxMessenger _messenger;

        private readonly IMvxNavigationService _navigationService;
        
        /// <summary>
        /// Single-permit lock shared by CanDoRequest and TryResolveException, so only one of them
        /// at a time waits for a user or rebuilds the subscription fields.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1);

        private readonly IUserDialogs _userDialogs;

        /// <summary>
        /// Resolved from the MvvmCross IoC container on the first access of Value, not when the
        /// filter is constructed.
        /// </summary>
        private readonly Lazy<IUserProvider> _userProviderLazy;

        /// <summary>
        /// Nullable because CancellationTokenRegistration is a struct; null means no cancellation
        /// callback is currently registered.
        /// </summary>
        private CancellationTokenRegistration? _authCancellationTokenRegistration;

        /// <summary>
        /// Pending outcome of the current sign-in wait: true when a user arrives, false when a
        /// newer wait replaces it, cancelled through apiContext.
        /// </summary>
        private TaskCompletionSource<bool> _authCompletionSource;

        private MvxSubscriptionToken _authSubscriptionToken;

        public AuthServiceFilter(IMvxMessenger messenger, IMvxNavigationService navigationService, IUserDialogs userDialogs)
        {
            _messenger = messenger;
            _navigationService = navigationService;
            _userDialogs = userDialogs;
            _userProviderLazy = new Lazy<IUserProvider>(() => MvvmCross.Mvx.IoCProvider.Resolve<IUserProvider>());
        }

        /// <summary>
        /// True when the provider has any user, anonymous or not; IsAnonym is null only when there
        /// is no user at all.
        /// </summary>
        public bool IsAuth => _userProviderLazy.Value.IsAnonym != null;

        public int? Order => 1;

        public async Task<ServiceFilterResult> CanDoRequest(ServiceContext serviceContext, ApiMethodContext apiContext)
        {
            // Requests that don't need auth, or that already have a user, pass without taking the
            // lock.
            if (!serviceContext.CheckAuth || IsAuth)
            {
                return ServiceFilterResult.Skip;
            }

            await _semaphore.WaitAsync(apiContext);

            try
            {
                // Waits until some user is available; if the returned user's IsAnonym is still
                // null, it counts as no user and the auth error is returned.
                var isAuth = (await AnyUserExtension.WaitAnyUserAsync(apiContext)).IsAnonym != null;

                return !isAuth ? ServiceFilterResult.Error(GetAuthException()) : ServiceFilterResult.Skip;
            }
            finally
            {
                _semaphore.Release();
            }
        }

        public Task<ServiceFilterResult> ValidateResult<TResponse>(ResultWrapper<TResponse> responseWrapper, ApiMethodContext apiContext)
            where TResponse : ResultModel
        {
            return Task.FromResult(ServiceFilterResult.Skip);
        }

        public async Task<ServiceFilterResult> TryResolveException(ServiceContext serviceContext, Exception exception,
            ApiMethodContext apiContext)
        {
            if (!serviceContext.CheckAuth)
            {
                return ServiceFilterResult.Skip;
            }

            // Matches the auth exception when it is thrown directly or wrapped one level deep; any
            // other exception returns Skip.
            var isAuthException = exception is AuthentificationException ||
                                  exception.InnerException is AuthentificationException;

            if (!isAuthException)
            {
                return ServiceFilterResult.Skip;
            }

            await _semaphore.WaitAsync(apiContext);

            try
            {
                //пробуем релогиниться
                var result = await _userProviderLazy.Value.TryReloginCurrentUser();

                //если удалось, то повторяем запрос
                if (result.IsSuccess)
                {
                    return ServiceFilterResult.Skip;
                }

                //удаляем все токены
                DisposeSubscriptionTokens();

                //отдаем комплишн про авторизацию, чтобы разлогиниться
                if (_authCompletionSource != null && _authCompletionSource.Task.IsRunning())
                {
                    _authCompletionSource.TrySetResult(false);
                }

                // The old message handler and cancel callback read this field rather than a
                // captured copy, which is why they were disposed above; otherwise they could
                // complete this new source.
                _authCompletionSource = new TaskCompletionSource<bool>(apiContext);

                //отменяем заданный cancellation token не вылетая, если ожидание идет
                _authCancellationTokenRegistration = apiContext.CancellationCallback(() =>
                {
                    // Cancels whichever source is current when the callback fires; the null check
                    // covers a source already cleared by a successful message.
                    _authCompletionSource?.TrySetCanceled();
                });

                // A strong reference keeps the handler alive in the messenger until
                // DisposeSubscriptionTokens disposes this token.
                _authSubscriptionToken = _messenger.Subscribe<AuthorizationMessage>(message =>
                {
                    // A message whose user has null IsAnonym carries no user, so the wait
                    // continues.
                    if (message.User.IsAnonym == null)
                    {
                        return;
                    }

                    //отписываемся
                    DisposeSubscriptionTokens();

                    //отдаем комплишн про авторизацию
                    _authCompletionSource?.TrySetResult(true);

                    // Cleared so the next failed relogin finds no pending source to finish with
                    // false.
                    _authCompletionSource = null;
                }, MvxReference.Strong);

                // IsAnonym is a nullable flag: false is a signed-in user, true an anonymous one,
                // and null means no user, in which case nothing is done here.
                if (_userProviderLazy.Value.IsAnonym == false)
                {
                    await _userProviderLazy.Value.Logout();

                    var config = new ConfirmConfig
                    {
                        Title = "Filters.Auth.Title".GetText(),
                        Message = "Filters.Auth.Message".GetText(),
                        OkText = "Filters.Auth.OkText".GetText(),
                        CancelText = "Filters.Auth.CancelText".GetText()
                    };

                    var isOk = await _userDialogs.ConfirmAsync(config);

                    // Confirming opens the sign-in screen; cancelling returns the app to the main
                    // presentation.
                    if (isOk)
                    {
                        await _navigationService.Navigate(Navigation.NavigationScheme.ViewModelBuilder
                            .For("SignInViewModel")
                            .BuildAsString());
                    }
                    else
                    {
                        await _navigationService.ChangePresentation(new ToMainPresentationHint());
                    }
                }
                else if (_userProviderLazy.Value.IsAnonym == true)
                {
                    //иначе удаляем пользователя
                    await _userProviderLazy.Value.DeleteAnonymUser();
                }

                // Every failed relogin ends here, so the original request still fails with the
                // auth error while sign-in happens separately.
                return ServiceFilterResult.Error(GetAuthException());
            }
            finally
            {
                _semaphore.Release();
            }
        }

        private static Exception GetAuthException()
        {
            // The message text is looked up from the localization key through GetText.
            return new AuthentificationException("Exception.AuthentificationException.NoAuthorizedUser".GetText());
        }

        private void DisposeSubscriptionTokens()
        {
            _authSubscriptionToken?.Dispose();
            _authSubscriptionToken = null;

            // Both fields are nulled after disposal, so calling this again does nothing.
            if (_authCancellationTokenRegistration == null)
            {
                return;
            }

            // Value is needed because the struct registration is held as a nullable.
            _authCancellationTokenRegistration.Value.Dispose();

            _authCancellationTokenRegistration = null;
        }
    }
}
