using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    public enum ActionState
    {
        [EnumMember(Value = "Active")]
        Active,
        [EnumMember(Value = "Disabled")]
        Disabled,
        [EnumMember(Value = "DeclineSubscription")]
        DeclineSubscription,
    }
}
