/*
 * Exception carrying a message for the ApiExceptionEx base plus validation errors, stored by
 * reference and settable only inside the class.
 */
using System.Collections;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
	public class ValidationApiException: ApiExceptionEx
	{
		public ValidationApiException(string message, IEnumerable<ValidationError> validationErrors) : base(message)
		{
            this.ValidationErrors = validationErrors;
        }

        public IEnumerable<ValidationError> ValidationErrors { get; private set; }
    }
}
