using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Threading;
using System.Runtime.Serialization.Json;
using System.Net;

using std = System;


namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// client wrapper that allow execute request
    /// </summary>
    public interface IMobileClient : IClient, ITokenProvider
    {
        /// <summary>
        /// Settings for client
        /// </summary>
        ClientSettings Settings { get; }
        /// <summary>
        /// Base url for API Endpoints
        /// </summary>
        string BaseUrl { get; set; }
        /// <summary>
        /// Двухфакторная аутентификация. Повторная отправка кода подтверждения - Resend confiramtion code
        /// </summary>
        /// <param name="data"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        System.Threading.Tasks.Task<ResultModel> TwoFactorAuthentication_ResendConfirmationCodeAsync(Client.TwoFactorAuthenticationDataModel data, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// access token provider
    /// </summary>
    public interface ITokenProvider
    {
        /// <summary>
        /// refresh token
        /// </summary>
        string RefreshToken { get; set; }
        /// <summary>
        /// access token
        /// </summary>
        string AccessToken { get; set; }
         
        /// <summary>
        /// url to request
        /// </summary>
        string Url { get; }

        /// <summary>
        /// 2fa header for auth request
        /// </summary>
        string TwoFactorAuthenticationHeader { get; }

        /// <summary>
        /// send authorization request
        /// </summary>
        /// <param name="login"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        System.Threading.Tasks.Task Authorization(string login, string password);

        /// <summary>
        /// send refresh request
        /// </summary>
        /// <returns></returns>
        System.Threading.Tasks.Task<bool> Refresh();

        /// <summary>
        /// send authorization request
        /// </summary>
        /// <param name="login"></param>
        /// <param name="password"></param>
        /// <param name="captchaResponse"></param>
        /// <param name="twoFactorAuthenticationHeader"></param>
        /// <returns></returns>
        System.Threading.Tasks.Task Authorization(string login, string password, string captchaResponse, string twoFactorAuthenticationHeader);

        /// <summary>
        /// send refresh request
        /// </summary>
        /// <param name="sendFunc"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        System.Threading.Tasks.Task<bool> Refresh(Func<HttpRequestMessage, CancellationToken, Task<HttpResponseMessage>> sendFunc, CancellationToken cancellationToken);
    }
}
