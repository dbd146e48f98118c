using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
	// Tokens: form POST to Url ({AuthorizationServiceUrl}/Token) with grant_type=password, username, password
	// (captcha answer in the "x-captcha-response" content header, two-factor value in the "X-Caldavex-2FA"
	// header), or grant_type=refresh_token with refresh_token; the answer is an AuthResultModel
	// (access_token, refresh_token). A 400/401 answer {"error", "error_description", "captcha"} throws
	// AuthentificationException.
	public partial class Client
	{
		public string AccessToken { get; set; }

		public string RefreshToken { get; set; }

		public string Url => AuthorizationServiceUrl?.TrimEnd('/') + "/Token";

		public string TwoFactorAuthenticationHeader { get; private set; }

		public Task Authorization(string login, string password)
		{
			return Authorization(login, password, null, null);
		}

		public async Task Authorization(string login, string password, string captchaResponse, string twoFactorAuthenticationHeader)
		{
			TwoFactorAuthenticationHeader = twoFactorAuthenticationHeader;
			var request = TokenRequest(("grant_type", "password"), ("username", login), ("password", password));
			if (!string.IsNullOrEmpty(captchaResponse))
				request.Content.Headers.Add("x-captcha-response", captchaResponse);
			if (!string.IsNullOrEmpty(twoFactorAuthenticationHeader))
				request.Headers.Add("X-Caldavex-2FA", twoFactorAuthenticationHeader);

			using (var response = await SendInternal(request, default).ConfigureAwait(false))
			{
				if (response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.Unauthorized)
					throw AuthenticationError(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
				if (!response.IsSuccessStatusCode)
					throw await HttpError(response).ConfigureAwait(false);
				StoreTokens(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
			}
		}

		public Task<bool> Refresh()
		{
			return Refresh(httpClient.SendAsync, default);
		}

		public async Task<bool> Refresh(Func<HttpRequestMessage, CancellationToken, Task<HttpResponseMessage>> sendFunc, CancellationToken cancellationToken)
		{
			var request = TokenRequest(("grant_type", "refresh_token"), ("refresh_token", RefreshToken));
			OnPrepareRequest(httpClient, request, Url);
			using (var response = await sendFunc(request, cancellationToken).ConfigureAwait(false))
			{
				if (!response.IsSuccessStatusCode)
					return false;
				StoreTokens(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
				return true;
			}
		}

		HttpRequestMessage TokenRequest(params (string Key, string Value)[] form)
		{
			return new HttpRequestMessage(HttpMethod.Post, Url)
			{
				Content = new FormUrlEncodedContent(form.Select(x => new KeyValuePair<string, string>(x.Key, x.Value)))
			};
		}

		void StoreTokens(string text)
		{
			var result = JsonConvert.DeserializeObject<AuthResultModel>(text, SerializerSettings);
			AccessToken = result.Access_token;
			RefreshToken = result.Refresh_token;
		}

		static AuthentificationException AuthenticationError(string text)
		{
			JObject error = null;
			try
			{
				error = JObject.Parse(text);
			}
			catch (JsonException)
			{
			}

			return new AuthentificationException(
				(string)error?["error"] ?? AuthenticationErrorCode.Error.ToString(),
				(string)error?["error_description"] ?? text,
				error?["captcha"]?.ToObject<Dictionary<string, string>>());
		}

		public class TwoFactorAuthenticationDataModel
		{
			[JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
			public string Value { get; set; }

			public static implicit operator TwoFactorAuthenticationDataModel(global::Caldavex.PublicApi.SDK.TwoFactorAuthenticationDataModel model)
			{
				return model == null ? null : new TwoFactorAuthenticationDataModel { Value = model.Value };
			}
		}
	}
}
