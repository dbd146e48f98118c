namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Бизнес исключение
    /// </summary>
    public class BusinessApiException : ApiExceptionEx
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public BusinessApiException(string message) : base(message)
        {

        }
    }
}
