/*
 * Deserializes YAML text into the requested type with YamlDotNet. Keys that match no property are
 * ignored instead of causing an error. One deserializer is built in the constructor and reused for
 * every call.
 */
using System.IO;
using YamlDotNet.Serialization;

namespace Caldavex.Core.Helpers
{
    public class YamlConfiguratorParser : Interfaces.IConfiguratorParser
    {
        private IDeserializer deserializer;

        public YamlConfiguratorParser()
        {
            this.deserializer = new DeserializerBuilder()
                                    .IgnoreUnmatchedProperties()
                                    .Build();
        }

        public T Get<T>(string content)
        {
            using (var reader = new StringReader(content))
            {
                var result = this.deserializer.Deserialize<T>(reader);
                return result;
            }
        }
    }
}
