/*
 * Turns an API result wrapper into an exception whose message is the wrapper's MessageError.
 * SendApiCommand swallows this exception when a handler has set Handled.
 */
using System;
using Caldavex.Core.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Exceptions
{
  public class ApiBusinessResponseException : Exception
  {
    public ApiBusinessResponseException(ResultWrapper resultWrapper) : base(resultWrapper.MessageError)
    {
      Result = resultWrapper;
    }

    /// <summary>
    /// Wraps a typed result model, so callers can throw straight from a response model.
    /// </summary>
    public static ApiBusinessResponseException FromResult<TModel>(TModel resultModel) where TModel : ResultModel
    {
      return new ApiBusinessResponseException(new ResultWrapper<TModel>(resultModel));
    }

    public ResultWrapper Result { get; }

    public bool Handled { get; set; }
  }
}
