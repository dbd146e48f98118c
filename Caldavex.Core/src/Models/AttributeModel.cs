using Caldavex.PublicApi.SDK;
using Newtonsoft.Json;

namespace Caldavex.Core.Models
{
    // A partner attribute of the user: its description and value.
    public class AttributeModel
    {
        public AttributeModel(AttributePartnerValueModel model)
        {
            Info = model.Info;
            Value = model.Value;
        }

        // The stored user is read back through this one.
        [JsonConstructor]
        public AttributeModel(AttributePartnerInfoModel info, object value)
        {
            Info = info;
            Value = value;
        }

        public AttributePartnerInfoModel Info { get; }

        public object Value { get; }
    }
}
