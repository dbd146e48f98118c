/*
 * Three-state check value, Unchecked 0, Indeterminate 1, Checked 2, each serialized under its own
 * name.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    public enum CheckState
    {
        [EnumMember(Value = "Unchecked")]
        Unchecked,

        [EnumMember(Value = "Indeterminate")]
        Indeterminate,

        [EnumMember(Value = "Checked")]
        Checked,
    }
}
