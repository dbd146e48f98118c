/*
 * Sets a new Result with State Success on the given model and returns that same instance for
 * chaining.
 */
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Extensions
{
    public static class ResultModelExtention
    {
        public static ResultModel BaseSuccessModel(this ResultModel model)
        {
            model.Result = new Result
            {
                State = ResultState.Success
            };
            return model;
        }
    }
}
