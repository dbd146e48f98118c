/*
 * Lets Newtonsoft.Json read a polymorphic type T. The subclass's Create picks the concrete object
 * from the loaded JSON, and ReadJson then fills that object from the same JSON. Writing throws, so
 * the converter is only for deserializing.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.Core.Converters
{
  public abstract class AbstractJsonConverter<T> : JsonConverter
  {
    protected abstract T Create(Type objectType, JObject jObject);

    public override bool CanConvert(Type objectType)
    {
      return typeof(T).IsAssignableFrom(objectType);
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
      if (reader.TokenType == JsonToken.Null)
        return null;
      // The whole object is loaded first so Create can inspect its fields, for example with
      // FieldExists, before Populate copies the same JSON into the chosen instance.
      var jObject = JObject.Load(reader);
      var target = Create(objectType, jObject);
      serializer.Populate(jObject.CreateReader(), target);

      return target;
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
      throw new NotImplementedException();
    }

    protected static bool FieldExists(JObject jObject, string name, JTokenType type)
    {
      // This is true only when the property exists and has exactly the given token type. A
      // property whose value is null has type Null, so it does not match a check for String.
      var exists = jObject.TryGetValue(name, out JToken value) && value.Type == type;

      return exists;
    }
  }
}
