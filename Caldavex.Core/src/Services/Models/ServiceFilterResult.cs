/*
 * A filter's verdict. Skip gives CanContinue true and no exception; Error leaves CanContinue at
 * its default of false and stores the exception.
 */
using System;

namespace Caldavex.Core.Services.Models
{
    public class ServiceFilterResult
    {
        private ServiceFilterResult(bool canContinue)
        {
            CanContinue = canContinue;
        }

        private ServiceFilterResult(Exception exception)
        {
            Exception = exception;
        }

        public bool CanContinue { get; }

        public Exception Exception { get; }

        /// <summary>
        /// Each read of Skip builds a new instance rather than returning a shared one.
        /// </summary>
        public static ServiceFilterResult Skip => new ServiceFilterResult(true);

        public static ServiceFilterResult Error(Exception exception) => new ServiceFilterResult(exception);
    }
}
