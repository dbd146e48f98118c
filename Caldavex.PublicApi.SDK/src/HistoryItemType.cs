using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    public enum HistoryItemType
    {
        [EnumMember(Value = "Accrual")]
        Accrual,
    }
}
