using System;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Исключение для выбрасывания из методов API 
    /// </summary>
    public abstract class ApiExceptionEx : Exception
    {
        /// <summary>
        /// ctor
        /// </summary>
        protected ApiExceptionEx()
        {

        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="message"></param>
        protected ApiExceptionEx(string message) : base(message)
        {

        }

        /// <summary>
        /// ctor
        /// </summary>
        protected ApiExceptionEx(string message, Exception innerException) : base(message, innerException)
        { }
    }
}
