/*
 * Derives from the business-response exception, so any catch of the base type also catches this
 * one.
 */
using Caldavex.Core.Models;

namespace Caldavex.Core.Exceptions
{
  public class ApiFatalResponseException : ApiBusinessResponseException
  {
    public ApiFatalResponseException(ResultWrapper resultWrapper) : base(resultWrapper)
    {
    }
  }
}
