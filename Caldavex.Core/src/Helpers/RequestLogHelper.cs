/*
 * Formats an HTTP request and its response as Markdown-like text and writes it to the logger. The
 * text holds the request headers with Authorization masked, the URL, the status, the request body,
 * the response length, the response headers and the response body. Unicode escapes in the response
 * body are turned back into characters first. A failure while composing the text is caught and
 * logged as an error instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross;
using Newtonsoft.Json;

namespace Caldavex.Core.Helpers
{
    public class RequestLogHelper
    {
        private ILogger? _logger;
        /// <summary>
        /// Created on first use from the container's ILoggerFactory and then cached. The category
        /// is the runtime type's name, so a subclass logs under its own name.
        /// </summary>
        protected ILogger Logger
        {
            get
            {
                if (_logger is not null)
                {
                    return _logger;
                }

                var loggerFactory = Mvx.IoCProvider.Resolve<ILoggerFactory>();
                return _logger = loggerFactory.CreateLogger(GetType().Name);
            }
        }

        public async Task WriteToOutput(HttpRequestMessage request, HttpResponseMessage response)
        {
            try
            {
                // A 204 response is not read. For other statuses a failed read gives an empty
                // string through ReadContentAsString.
                string content = response.StatusCode == HttpStatusCode.NoContent
                    ? string.Empty : await ReadContentAsString(response.Content);

                var responseMessage = DecodeEncodedNonAsciiCharacters(content);
                string formatedOutput = string.Empty;

                formatedOutput += Environment.NewLine + Environment.NewLine;
                formatedOutput += $"# REQUEST {Environment.NewLine}";

                var requestLink = request.RequestUri.AbsoluteUri;
                // Only request.Headers are included. Content headers such as Content-Type sit on
                // request.Content.Headers and are not logged.
                var requestHeaders = HideSecretHeaders(request.Headers);
                var responseHeaders = response.Headers;

                formatedOutput += $"## Request headers {Environment.NewLine}```{Environment.NewLine}{JsonConvert.SerializeObject(requestHeaders)}{Environment.NewLine}```{Environment.NewLine}";
                formatedOutput += $"## Url{Environment.NewLine}`{requestLink}`{Environment.NewLine}";
                formatedOutput += $"## Status code{Environment.NewLine}`{(int)response.StatusCode} {response.StatusCode}`{Environment.NewLine}";

                if (request.Content != null)
                {
                    var requestMessage = await request.Content.ReadAsStringAsync();
                    formatedOutput += $"## Request message{Environment.NewLine}`{requestMessage}`{Environment.NewLine}";
                }

                formatedOutput += Environment.NewLine;
                formatedOutput += $"# RESPONSE{Environment.NewLine}";
                // The length is of the decoded text, counted in characters, not the byte length of
                // the response.
                formatedOutput += $"## Response length{Environment.NewLine}`{responseMessage?.Length ?? 0}`{Environment.NewLine}";
                formatedOutput += $"## Response headers{Environment.NewLine}```{Environment.NewLine}{JsonConvert.SerializeObject(responseHeaders)}{Environment.NewLine}```{Environment.NewLine}";
                formatedOutput += $"## Response message{Environment.NewLine}```{Environment.NewLine}{responseMessage}{Environment.NewLine}```{Environment.NewLine}{Environment.NewLine}";

                Logger.LogInformation(formatedOutput);
                Logger.LogDebug(formatedOutput);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.Message, ex);
            }
        }

        /// <summary>
        /// Matches the header name case-insensitively and replaces all its values with a single
        /// "***". All other headers pass through unchanged. Newtonsoft serialises each pair as an
        /// object with Key and Value.
        /// </summary>
        private static List<KeyValuePair<string, IEnumerable<string>>> HideSecretHeaders(HttpHeaders headers)
        {
            return headers
                .Select(header => string.Equals(header.Key, "Authorization", StringComparison.OrdinalIgnoreCase)
                    ? new KeyValuePair<string, IEnumerable<string>>(header.Key, new[] { "***" })
                    : header)
                .ToList();
        }

        private static string DecodeEncodedNonAsciiCharacters(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            return Regex.Replace(
                value,
                @"\\u(?<Value>[a-zA-Z0-9]{4})",
                m =>
                {
                    if (int.TryParse(m.Groups["Value"].Value, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out var res))
                    {
                        return ((char)res).ToString();
                    }

                    return string.Empty;
                });
        }

        /// <summary>
        /// Any read error is swallowed and yields an empty string, so logging still goes ahead
        /// without a body.
        /// </summary>
        private async Task<string> ReadContentAsString(HttpContent content)
        {
            string contentAsString = string.Empty;
            try
            {
                contentAsString = await content.ReadAsStringAsync();
            }
            catch { }

            return contentAsString;
        }
    }
}
