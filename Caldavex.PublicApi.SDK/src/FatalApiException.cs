/*
 * An exception type that derives from ApiExceptionEx and carries only a message.
 */
namespace Caldavex.PublicApi.SDK
{
	public class FatalApiException : ApiExceptionEx
	{
		public FatalApiException(string message) : base(message)
		{
		}
	}
}
