using System;
using System.Runtime.CompilerServices;
using Caldavex.Core.Exceptions;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Models
{
    // Login outcome members of the API's AuthResultModel: a result built here keeps whether the login succeeded, its error text, the token of a pending two-factor step and the token it was made of; a model received from the API counts as a success when it has an access token.
    public static class AuthResultModelExtension
    {
        private static readonly ConditionalWeakTable<AuthResultModel, Outcome> Outcomes = new ConditionalWeakTable<AuthResultModel, Outcome>();

        extension(AuthResultModel model)
        {
            public bool IsSuccess => Get(model)?.IsSuccess ?? !string.IsNullOrEmpty(model.Access_token);

            public string ErrorText => Get(model)?.ErrorText;

            public string TF2Token => Get(model)?.TF2Token;

            public OAuthToken OAuthToken => Get(model)?.Token ?? OAuthToken.FromAuthResult(model);
        }

        extension(AuthResultModel)
        {
            public static AuthResultModel Fail => Create(new Outcome());

            public static AuthResultModel FromToken(OAuthToken token)
            {
                var result = Create(new Outcome { IsSuccess = true, Token = token });
                result.Access_token = token?.AccessToken;
                result.Refresh_token = token?.RefreshToken;
                result.Token_type = token?.TokenType;
                result.Expires_in = int.TryParse(token?.ExpiryDate, out var expiresIn) ? expiresIn : (int?)null;
                return result;
            }

            public static AuthResultModel FromError(string errorText) => Create(new Outcome { ErrorText = errorText });

            public static AuthResultModel FromException(Exception exception)
            {
                var twoFactor = exception as Authentification2FAException ?? exception.InnerException as Authentification2FAException;
                return Create(new Outcome { ErrorText = exception.Message, TF2Token = twoFactor?.Token2FA });
            }
        }

        private static Outcome Get(AuthResultModel model) => Outcomes.TryGetValue(model, out var outcome) ? outcome : null;

        private static AuthResultModel Create(Outcome outcome)
        {
            var model = new AuthResultModel();
            Outcomes.Add(model, outcome);
            return model;
        }

        private class Outcome
        {
            public bool IsSuccess { get; set; }

            public string ErrorText { get; set; }

            public string TF2Token { get; set; }

            public OAuthToken Token { get; set; }
        }
    }
}
