/*
 * Makes Json.NET read or write a property whenever it has a getter or setter of any visibility, so
 * properties with private setters can be filled on deserialization. Fields keep the default rules.
 */
using Newtonsoft.Json.Serialization;
using System.Reflection;

namespace Caldavex.Core.Implements
{
    public class NonPublicPropertiesResolver : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo member, Newtonsoft.Json.MemberSerialization memberSerialization)
        {
            JsonProperty prop = base.CreateProperty(member, memberSerialization);

            if (!(member is PropertyInfo pi))
                return prop;

            prop.Readable = pi.GetMethod != null;
            prop.Writable = pi.SetMethod != null;
            return prop;
        }
    }
}
