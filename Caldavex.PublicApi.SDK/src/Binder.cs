using System;
using System.Linq;
using Newtonsoft.Json.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Привязка типов объектов при сериализации и десериализации
    /// </summary>
    internal class Binder : DefaultSerializationBinder
    {
        /// <inheritdoc />
        /// <summary>
        /// Определяет тип по названию
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Any namespace in the payload is dropped; only the last dotted segment is looked up,
            // and only in this class's namespace. For example, "X.Y.Card" becomes "<this
            // namespace>.Card". An unmatched name yields null.
            var type = typeName.Split('.').Last();
            return Type.GetType(GetType().Namespace + "." + type);
        }

        /// <inheritdoc />
        /// <summary>
        /// Определяет имя типа для его идентификации при сериализации/десериализации
        /// </summary>
        public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
        {
            var jsonProperyAttribute = (JsonExtensionDataAttribute) serializedType.GetCustomAttributes(typeof(JsonExtensionDataAttribute), false).FirstOrDefault() ;
            if (jsonProperyAttribute != null)
            {
                // Value must hold "typeName,assemblyName". With no comma, indexing [1] throws.
                var typedValues = jsonProperyAttribute.Value.Split(',');
                typeName = typedValues[0];
                assemblyName = typedValues[1];
            }
            else
            {
                base.BindToName(serializedType, out assemblyName, out typeName);
            }
        }
    }
}
