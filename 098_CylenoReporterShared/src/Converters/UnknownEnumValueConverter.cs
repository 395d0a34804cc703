using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.Shared.Converters
{
    /// <summary>
    /// Writes enums by name like StringEnumConverter. When reading, a name or number that the enum
    /// does not declare becomes the member marked [UnknownEnumValue] instead of failing, so a newer
    /// server can send kinds an older client does not know yet. An enum without such a member, and
    /// a [Flags] enum given a number, are read as StringEnumConverter reads them.
    /// </summary>
    public class UnknownEnumValueConverter : StringEnumConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            Type enumType = Nullable.GetUnderlyingType(objectType) ?? objectType;
            object unknownValue = enumType.GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => f.IsDefined(typeof(UnknownEnumValueAttribute), false))
                ?.GetValue(null);

            if (unknownValue == null || reader.TokenType == JsonToken.Null)
            {
                return base.ReadJson(reader, objectType, existingValue, serializer);
            }

            object value;
            try
            {
                value = base.ReadJson(reader, objectType, existingValue, serializer);
            }
            catch (JsonSerializationException)
            {
                return unknownValue;
            }

            // StringEnumConverter takes any integer; only declared values (or flag combinations)
            // are kept.
            if (value == null || Enum.IsDefined(enumType, value) || enumType.IsDefined(typeof(FlagsAttribute), false))
            {
                return value;
            }

            return unknownValue;
        }
    }
}
