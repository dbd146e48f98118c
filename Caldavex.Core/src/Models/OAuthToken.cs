using System;
using Caldavex.PublicApi.SDK;
using Newtonsoft.Json;

namespace Caldavex.Core.Models
{
    // Token pair of the signed-in user together with the provider that issued it. ExpiryDate is the lifetime in seconds counted from CreatedAt.
    public class OAuthToken
    {
        [JsonConstructor]
        private OAuthToken()
        {
        }

        public OAuthToken(OAuthProviderType providerType, string access_Token = null, string refresh_Token = null,
            string expires_In = null, string token_Type = null)
        {
            ProviderType = providerType;
            AccessToken = access_Token;
            RefreshToken = refresh_Token;
            ExpiryDate = expires_In;
            TokenType = token_Type;
            CreatedAt = DateTime.Now;
        }

        [JsonProperty("ProviderType")]
        public OAuthProviderType ProviderType { get; private set; }

        [JsonProperty("AccessToken")]
        public string AccessToken { get; private set; }

        [JsonProperty("RefreshToken")]
        public string RefreshToken { get; private set; }

        [JsonProperty("ExpiryDate")]
        public string ExpiryDate { get; private set; }

        [JsonProperty("TokenType")]
        public string TokenType { get; private set; }

        [JsonProperty("CreatedAt")]
        public DateTime? CreatedAt { get; private set; }

        public static OAuthToken FromClient(ITokenProvider client) =>
            new OAuthToken(OAuthProviderType.Caldavex, client.AccessToken, client.RefreshToken, null, "Bearer");

        public static OAuthToken FromAuthResult(AuthResultModel authResult) =>
            FromAuthorizationResult(authResult, OAuthProviderType.Caldavex);

        // A fresh copy of the token, counted as issued now.
        public static OAuthToken FromAuthResult(OAuthToken token) =>
            new OAuthToken(token.ProviderType, token.AccessToken, token.RefreshToken, token.ExpiryDate, token.TokenType);

        public static OAuthToken FromAuthorizationResult(AuthResultModel authResult, OAuthProviderType providerType) =>
            new OAuthToken(providerType, authResult.Access_token, authResult.Refresh_token, authResult.Expires_in?.ToString(), authResult.Token_type);

        public override bool Equals(object obj) =>
            obj is OAuthToken other && other.ProviderType == ProviderType && other.AccessToken == AccessToken && other.RefreshToken == RefreshToken;

        public override int GetHashCode() => (AccessToken ?? string.Empty).GetHashCode();

        public override string ToString() => $"{TokenType ?? "Bearer"} {AccessToken}";
    }
}
