/*
 * Read-only holder for an API URL, access and refresh tokens, and a device id, all set once
 * through the constructor.
 */
using System;

namespace Caldavex.Core.Helpers.Interfaces
{
    public class AuthModel
    {
        public string ApiUrl { get; }
        public string AccessToken { get; }
        public string RefreshToken { get; }
        public Guid DeviceId { get; }

        public AuthModel(string apiUrl, string accessToken, string refreshToken, Guid deviceId)
        {
            ApiUrl = apiUrl;
            AccessToken = accessToken;
            RefreshToken = refreshToken;
            DeviceId = deviceId;
        }
    }

}
