using Newtonsoft.Json;
using System;
using System.Collections.Generic;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Чек на покупку
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.ChequeRequestModel, Caldavex.PublicApi")]
    public class ChequeRequestModel
    {        
        /// <summary>
        /// Номер чека (в случае отсутствия будет комманд сгенерирует новый)
        /// </summary>
        [JsonProperty(PropertyName = "number", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Number { get; set; }
                
        /// <summary>
        /// Дата создания чека
        /// </summary>
        [JsonProperty(PropertyName = "date", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? Date { get; set; }
                
        /// <summary>
        /// Список позиция чека
        /// </summary>
        [JsonProperty(PropertyName = "lines", NullValueHandling = NullValueHandling.Ignore)]
        public List<ChequeLineRequestModel> Lines { get; set; }
    }
}
