/*
 * Event arguments for an error, built either from a plain message, which leaves Exception null, or
 * from an exception.
 */
using System;

namespace Caldavex.Core.Callbacks.Args
{
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(string message)
        {
            Message = message;
        }

        public ErrorEventArgs(Exception exception)
        {
            Message = GetUserMessage(exception);
            Exception = exception;
        }

        public Exception Exception { get; private set; }

        public string Message { get; private set; }

        /// <summary>
        /// Follows the InnerException chain to its deepest link and returns that message; for
        /// example, a wrapper around an IOException reports the IOException's text.
        /// </summary>
        private static string GetUserMessage(Exception error)
        {
            Exception innerError = error;

            while (innerError.InnerException != null)
                innerError = innerError.InnerException;

            return innerError.Message;
        }
    }
}
