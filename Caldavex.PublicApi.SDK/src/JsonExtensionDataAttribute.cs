using System;

namespace Caldavex.PublicApi.SDK
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public class JsonExtensionDataAttribute : Attribute
    {
        public JsonExtensionDataAttribute(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; }

        public string Value { get; }
    }
}
