/*
 * Authentication failure exception carrying a string error code and an optional captcha map; the
 * code is also copied into Exception.Data under the key "ErrorCode".
 */
using System;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Ошибка аутентификации
    /// </summary>
    public class AuthentificationException : Exception
    {
        /// <summary>
        /// ctor
        /// </summary>
        public AuthentificationException(string errorCode, string message, IDictionary<string, string> captcha): base(message)
        {
            this.ErrorCode = errorCode;
            this.Captcha = captcha;
            this.Data[nameof(this.ErrorCode)] = errorCode;
        }

        /// <summary>
        /// Uses AuthenticationErrorCode.Error as the code and passes no captcha, so Captcha is null
        /// here.
        /// </summary>
        public AuthentificationException(string message): this(AuthenticationErrorCode.Error.ToString(), message, null)
        {
            
        }

        public string ErrorCode { get; }

        public IDictionary<string,string> Captcha { get; }
    }
}
