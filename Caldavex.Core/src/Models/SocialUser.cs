/*
 * Bindable, JSON-serializable profile of a user signed in through an OAuth provider. Instances
 * come from an OAuthToken, directly or by implicit conversion, which also sets ProviderType; the
 * display names are computed from first and last name and are not serialized.
 */
using System;
using MvvmCross.ViewModels;
using Caldavex.PublicApi.SDK;
using Newtonsoft.Json;

namespace Caldavex.Core.Models
{
    public class SocialUser : MvxNotifyPropertyChanged
    {
        internal SocialUser()
        {}

        [JsonConstructor]
        public SocialUser([JsonProperty("OAuthToken")] OAuthToken oAuthToken)
        {
            OAuthToken = oAuthToken;
            // A null token throws here, since ProviderType is read from it.
            ProviderType = oAuthToken.ProviderType;
        }
        
        [JsonProperty("IdUser")]
        public string IdUser { get; internal set; }

        [JsonProperty("FirstName")]
        public string FirstName { get; set; }

        [JsonProperty("LastName")]
        public string LastName { get; set; }

        [JsonProperty("Email")]
        public string Email { get; set; }

        [JsonProperty("ProviderType")]
        public OAuthProviderType ProviderType { get; set; }

        [JsonProperty("OAuthToken")]
        public OAuthToken OAuthToken { get; set; }

        [JsonIgnore]
        public string Username =>
            FirstName + " " + LastName;

        [JsonIgnore]
        public string Alias =>
            Username.Trim();

        public override bool Equals(object obj)
        {
            if (!(obj is SocialUser other))
                return false;
            // All six serialized properties must match; tokens are compared with object.Equals, so
            // two null tokens are equal.
            return other.IdUser == IdUser
                   && other.FirstName == FirstName
                   && other.LastName == LastName
                   && other.Email == Email
                   && other.ProviderType == ProviderType
                   && Equals(other.OAuthToken, OAuthToken);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Multi-line dump of every property, including the token's own ToString.
            return "IdUser=" + IdUser +
                   ", \nFirstName=" + FirstName +
                   ", \nLastName=" + LastName +
                   ", \nEmail=" + Email +
                   ", \nProviderType=" + $"{ProviderType}" +
                   ", \nOAuthToken=" + $"{OAuthToken}" +
                   ", \nUsername=" + Username +
                   ", \nAlias=" + Alias;
        }

        public static implicit operator SocialUser(OAuthToken oauthToken) => new SocialUser(oauthToken);        
    }
}
