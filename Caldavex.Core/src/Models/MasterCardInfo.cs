using System.Collections.Generic;
using System.Reflection;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Models
{
    // A card with the secondary cards attached to it; copies every field of the card it wraps.
    public class MasterCardInfo : CardInfo
    {
        public MasterCardInfo(CardInfo card)
        {
            foreach (var property in typeof(CardInfo).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite)
                {
                    property.SetValue(this, property.GetValue(card));
                }
            }
        }

        public List<SecondaryCardInfo> SecondaryCards { get; set; }
    }
}
