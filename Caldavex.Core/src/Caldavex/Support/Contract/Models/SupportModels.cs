using System.Collections.Generic;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Support.Contract.Models
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.4.0 (Newtonsoft.Json v11.0.0.0)")]
    public class ResultModelOfListOfOwnedSupportMessage : ResultModel
    {
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Data", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<OwnedSupportMessage> Data { get; set; }
    }
    
    /// <summary>
    /// Message with owner option.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.4.0 (Newtonsoft.Json v11.0.0.0)")]
    public class OwnedSupportMessage
    {
        /// <summary>
        /// Gets or sets a value indicating whether user message.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("IsUserMessage", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsUserMessage { get; set; }
    
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Message", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public SupportMessage Message { get; set; }
    
    }
    
    /// <summary>
    /// Message base model
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.4.0 (Newtonsoft.Json v11.0.0.0)")]
    public abstract class SupportMessage
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Id { get; set; }
    
        /// <summary>
        /// Gets or sets the date time.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset DateTime { get; set; }
    
        /// <summary>
        /// Gets or sets the user login.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UserLogin", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserLogin { get; set; } = default! ;
    
        /// <summary>
        /// Gets or sets a value indicating whether closed.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Closed", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        
        public bool Closed { get; set; } 
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.4.0 (Newtonsoft.Json v11.0.0.0)")]
    public class SupportMessageComment : SupportMessage
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Message", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Message { get; set; } = default! ;
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.4.0 (Newtonsoft.Json v11.0.0.0)")]
    public class SupportMessageAttachment : SupportMessage
    {
        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("FileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileName { get; set; } = default! ;
    
        /// <summary>
        /// Gets or sets the length of the file.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("FileLenght", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileLenght { get; set; } = default! ;
    
    }
    
    /// <summary>
    /// Support message for creation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.4.0 (Newtonsoft.Json v11.0.0.0)")]
    public abstract class SupportMessageCreateModel
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        
        public int Id { get; set; } 
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.4.0 (Newtonsoft.Json v11.0.0.0)")]
    public class SupportMessageCommentCreateModel : SupportMessageCreateModel
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Message", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Message { get; set; } = default! ;
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.4.0 (Newtonsoft.Json v11.0.0.0)")]
    public class SupportMessageAttachmentCreateModel : SupportMessageCreateModel
    {
        /// <summary>
        /// Gets or sets the attachments.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Attachments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<SupportMessageAttachmentItem> Attachments { get; set; } = default! ;
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.4.0 (Newtonsoft.Json v11.0.0.0)")]
    public class SupportMessageAttachmentItem
    {
        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("FileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileName { get; set; } = default! ;
    
        /// <summary>
        /// Gets or sets the type of the content.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ContentType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ContentType { get; set; } = default! ;
    
        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Content", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public byte[] Content { get; set; } = default! ;
    }
}
