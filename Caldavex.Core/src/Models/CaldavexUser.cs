using System.Collections.Generic;
using System.Linq;
using Caldavex.PublicApi.SDK;
using Newtonsoft.Json;

namespace Caldavex.Core.Models
{
    // The current member with profile, cards, balances and linked social logins. IsAnonym is null while no user is known, true for an anonymous user and false for a registered one.
    public class CaldavexUser : SocialUser
    {
        public static CaldavexUser Empty => new CaldavexUser();

        public bool? IsAnonym { get; set; }

        public string PhoneNumber { get; set; }

        public Context UserContext { get; set; }

        public BalanceShortInfo BalanceShortInfo { get; set; }

        public List<AccountBalanceModel> Balance { get; set; }

        public DetailedBalanceInfoViewModel DetailedBalance { get; set; }

        public List<CardInfo> Cards { get; set; } = new List<CardInfo>();

        public VirtualCardInfo VirtualCard { get; set; }

        public List<AttributeModel> Attributes { get; set; }

        public List<SocialUser> SocialUsers { get; set; } = new List<SocialUser>();

        public bool CanAttachCard { get; set; }

        public bool CanAddPhysicalCard { get; set; }

        [JsonIgnore]
        public bool IsAuth => IsAnonym == false;

        [JsonIgnore]
        public bool IfExistCards => Cards?.Any() == true;

        // A registered user signed in with a password (not through a social network) has one.
        [JsonIgnore]
        public bool HasPassword => IsAuth && OAuthToken?.ProviderType is OAuthProviderType.Caldavex
            or OAuthProviderType.Password or OAuthProviderType.IdentityPassword;

        public static CaldavexUser CreateAnonymUser(string idUser) => new CaldavexUser { IdUser = idUser, IsAnonym = true };

        public static CaldavexUser FromUserInfoResult(UserInfoResult userInfo)
        {
            var user = new CaldavexUser { IsAnonym = userInfo.State == PersonState.Anonymous };
            user.UpdateInfo(userInfo);
            return user;
        }

        public void UpdateInfo(UserInfoResult userInfo)
        {
            IdUser = userInfo.Id?.ToString() ?? IdUser;
            FirstName = userInfo.FirstName;
            LastName = userInfo.LastName;
            Email = userInfo.Email;
            PhoneNumber = userInfo.PhoneNumber;
            BalanceShortInfo = userInfo.BalanceShortInfo;
            if (userInfo.State.HasValue)
            {
                IsAnonym = userInfo.State == PersonState.Anonymous;
            }
        }

        // Adds the social login or replaces the one of the same provider.
        public void SetSocial(SocialUser socialUser)
        {
            DeleteSocial(socialUser.ProviderType);
            SocialUsers.Add(socialUser);
        }

        public void DeleteSocial(OAuthProviderType providerType) => SocialUsers.RemoveAll(x => x.ProviderType == providerType);

        public void RemoveSocial(OAuthProviderType providerType) => DeleteSocial(providerType);

        // Credentials an anonymous user logs in with again.
        public class Context
        {
            public Context(string username, string password)
            {
                Username = username;
                Password = password;
            }

            public string Username { get; }

            public string Password { get; }
        }
    }
}
