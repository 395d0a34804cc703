using System;
using Newtonsoft.Json;

namespace MelneRio.Agent.Deployment.Management.Serialization
{
    /// <summary>
    /// Read-only converter that returns integer tokens as int when they fit, instead of Json.NET's
    /// default long. This mostly affects values typed as object.
    /// </summary>
    internal class JsonInt32Converter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            // This converter only deals with int, long, or object.
            return objectType == typeof(int) ||
                   objectType == typeof(long) ||
                   objectType == typeof(object);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // If we don't have a number (or if reader is null there is nothing we can do).
            if (reader == null || reader.TokenType != JsonToken.Integer || reader.Value == null)
            {
                // Default (we'll let Json.Net do the conversion like it normally does).
                return serializer.Deserialize(reader);
            }

            // For example 42 comes back as int 42, while 3000000000 is outside int range and is
            // left to Json.NET as long.
            var num = (long)reader.Value;

            // If the number won't fit in an int
            if (num < int.MinValue || num > int.MaxValue)
            {
                // default (we'll let Json.NET try to deal with long numbers).
                return serializer.Deserialize(reader);
            }

            // OK convert it.
            return Convert.ToInt32(num);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
