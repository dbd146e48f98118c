/*
 * Runs an OAuth sign-in or account link inside a web view. Prepare stores the provider and action,
 * Initialize loads that provider's client settings, and AuthUri builds the authorize address from
 * them. ShouldOverrideUrlLoading watches navigation for the redirect address. When that address
 * appears, Redirect forwards it to the server and, on success, closes the screen with an
 * OAuthToken result.
 */
using System;
using System.Net.Http;
using Caldavex.Core.Callbacks.Args;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.ViewModels.Base;
using Caldavex.PublicApi.SDK;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Plugin.Json;
using System.Threading.Tasks;

namespace Caldavex.Core.ViewModels.Screens.Social
{
    public class SocialViewModel : BaseViewModel<SocialNavigationParams, OAuthToken>, Interfaces.ISocialViewModel
    {
        protected IConnectionService ConnectionService { get; }

        public SocialViewModel(IConnectionService connectionService, IMvxJsonConverter jsonConverter)
        {
            ConnectionService = connectionService;
            this.jsonConverter = jsonConverter;
        }

        public Uri AuthUri
        {
            get
            {
                try
                {
                    // Any failure while building the address is reported, and the view gets a
                    // blank page instead.
                    return new Uri(GetLoginUriFor(ActionType));
                }
                catch (Exception ex)
                {
                    App.SendException(ex);
                }
                return new Uri("about:blank");
            }
        }

        private SocialNavigationParams _socialParams;

        public virtual OAuthActionType ActionType => _socialParams.ActionType;
        public virtual OAuthProviderType ProviderType => _socialParams.ProviderType;
        public MvxCommand<ErrorEventArgs> Error { get; set; }
        public IMvxCommand HideProgress { get; set; }
        public OAuthSettingsViewModel SocialSettings { get; private set; }
        public IMvxCommand ShowProgress { get; set; }
        private readonly IMvxJsonConverter jsonConverter;

        public override void Prepare(SocialNavigationParams parameter)
        {
            _socialParams = parameter;
        }

        public override Task Initialize()
        {
            // Blocks until the provider's settings arrive. AuthUri and the URL check both read
            // SocialSettings, so this must finish before either is used.
            var response = Task.Run(() => Settings.Client.Social_GetSocialClientsByProviderAsync(ProviderType)).Result;

            SocialSettings = response.Data;
            return base.Initialize();
        }

        public string GetLoginUriFor(OAuthActionType actionType)
        {
            // Sets RedirectUri as a side effect, and ShouldOverrideUrlLoading relies on it, so the
            // address must be built before navigation is checked. Set actions redirect to
            // SocialSetUri and logins to SocialLoginUri.
            SocialSettings.RedirectUri = actionType == OAuthActionType.Set ? SocialSettings.SocialSetUri : SocialSettings.SocialLoginUri;
            // Joins the query to AuthorizeUri.Target with '&' for Vkontakte and with '?' for other
            // providers.
            var questionMark = SocialSettings.ProviderType == OAuthProviderType.Vkontakte ? '&' : '?';

            return $"{SocialSettings.AuthorizeUri.Target}{questionMark}client_id={SocialSettings.ClientId}&scope={SocialSettings.Scope}&redirect_uri={SocialSettings.RedirectUri}&response_type=code";
        }

        public bool ShouldOverrideUrlLoading(string uri)
        {
            // This is an ordinal prefix match, so an address with query parameters after the
            // redirect address still matches. Redirect is not awaited, and true is returned at
            // once.
            if (uri.StartsWith(SocialSettings.RedirectUri, StringComparison.Ordinal))
            {
                Redirect(uri);
                return true;
            }
            return false;
        }

        private async void Redirect(string url)
        {
            OAuthToken token = null;

            try
            {
                ShowProgress?.Execute();
                // The request carries the current user's OAuth token, if any, in the Authorization
                // header.
                var response = await AnyUserExtension.WithAnyUser(caldavexUser => SendRequest(url, caldavexUser.OAuthToken?.ToString()), default);

                if (response.IsSuccessStatusCode)
                {
                    switch (ActionType)
                    {
                        case OAuthActionType.Login:
                            // A login response holds an auth result whose state must be Success
                            // before a token is built from it.
                            var authModel = jsonConverter.DeserializeObject<ResultModelOfAuthResultModel>(await response.Content.ReadAsStringAsync());

                            if (!Equals(authModel.Result.State, ResultState.Success))
                            {
                                ReportError(authModel.Result.Message, null);
                                HideProgress?.Execute();
                                CancelCommand?.Execute();

                                return;
                            }
                            token = OAuthToken.FromAuthorizationResult(authModel.Data, ProviderType);
                            break;
                        case OAuthActionType.Set:
                            // Linking an account yields a token with only the provider and the
                            // Bearer type set.
                            token = new OAuthToken(ProviderType, null, null, null, "Bearer");
                            break;
                    }
                }
                else if (CancelCommand.CanExecute())
                    CancelCommand.Execute();
            }
            catch(Exception ex)
            {
                App.SendException(ex);
            }

            // Reached after success, after a handled failure status or after an exception. The
            // screen closes only when a token was produced.
            HideProgress?.Execute();

            if (token != null)
                await NavigationService.Close(this, token);
        }

        private Task<HttpResponseMessage> SendRequest(string url, string token)
        {
            ConnectionService.AddHeader("Authorization", new[] { token }, true);
            return ConnectionService.GET(url);
        }
    }
}
