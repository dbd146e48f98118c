/*
 * Holds the status part of an API response: an optional state, message text, message code,
 * exception payload and validation errors. Every key may be absent from the JSON, and null
 * properties are left out when writing.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.Result, Caldavex.Common.Contract")]
    public class Result
    {
        
        /// <summary>
        /// The enum is written as its member name rather than a number, and because it is nullable
        /// it stays null when no state arrives.
        /// </summary>
        [JsonProperty("state", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public ResultState? State
        {
            get;
            set;
        }
        
        [JsonProperty("message", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public string Message
        {
            get;
            set;
        }
        
        [JsonProperty("messageCode", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public string MessageCode
        {
            get;
            set;
        }
        
        /// <summary>
        /// Typed as object, so Json.NET stores whatever JSON is found here as a JToken or primitive
        /// value instead of a typed exception.
        /// </summary>
        [JsonProperty("exception", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public object Exception
        {
            get;
            set;
        }
        
        [JsonProperty("validationErrors", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<ValidationError> ValidationErrors
        {
            get;
            set;
        }
    }
}
