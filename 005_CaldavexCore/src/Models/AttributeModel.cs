using Caldavex.PublicApi.SDK;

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

        public AttributePartnerInfoModel Info { get; }

        public object Value { get; }
    }
}
