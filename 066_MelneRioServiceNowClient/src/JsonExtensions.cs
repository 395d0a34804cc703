/*
 * Reads typed values out of Json.NET tokens and serializes any object to JSON without throwing.
 * Every TryGet* helper looks a property up by name ignoring case, and returns null or false when
 * the token is not an object, the property is missing, or its value is not a primitive. ToJsonSafe
 * builds serializer settings around JsonContractResolver. The resolver drops properties whose
 * names match the delete wildcards, and hides the values of those matching the mask wildcards.
 * Listed framework types are written as one string through ToStringConverter.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace MelneRio.ServiceNow.Client;

internal static class JsonExtensions
{
    #region JToken Extension

    /// <summary>
    /// Returns false when the property holds an object or array, because the cast to JValue fails.
    /// It returns true with a null result for a JSON null, and non-string primitives come back as
    /// their text.
    /// </summary>
    public static bool TryGetString(this JToken token, string propName, out string? result)
    {
        result = null;
        JObject? obj = token as JObject;
        if (obj == null) return false;
        JValue? val = obj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value as JValue;
        if (val == null) return false;
        result = val.Value<string>();
        return true;
    }

    /// <summary>
    /// Gives null both when the lookup fails and when the property is JSON null, so callers cannot
    /// tell these apart.
    /// </summary>
    public static string? TryGetString(this JToken token, string propName) =>
        token.TryGetString(propName, out string? result) ? result : null;

    /// <summary>
    /// Parsing ignores case, and Enum.TryParse also accepts numeric text, so "2" yields the member
    /// whose value is 2. A failed lookup or parse leaves result at default.
    /// </summary>
    public static bool TryGetStringEnum<TEnum>(this JToken token, string propName, out TEnum result) where TEnum : struct
    {
        result = default;
        return token.TryGetString(propName, out string? sResult) && Enum.TryParse(sResult, true, out result);
    }

    /// <summary>
    /// Tries, in order, a boxed enum, a boxed int, and then the value's text. The text parse here
    /// is case-sensitive, unlike TryGetStringEnum.
    /// </summary>
    public static TEnum? TryGetEnum<TEnum>(this JToken token, string propName) where TEnum : struct
    {
        JObject? obj = token as JObject;
        if (obj == null) return null;
        JValue? val = obj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value as JValue;
        if (val == null) return null;

        if (val.Value is TEnum enumValue) return enumValue;
        if (val.Value is int intValue) return (TEnum)(object)intValue;

        string? strVal = val.Value<string>();
        if (string.IsNullOrWhiteSpace(strVal)) return null;

        // Json.NET stores parsed integers as long, so a number read from JSON reaches this point
        // as text, e.g. 3 → "3". Enum.TryParse accepts that numeric text.
        if (Enum.TryParse(strVal, out TEnum result)) return result;
        return null;
    }

    public static JArray? TryGetArray(this JToken token, string propName)
    {
        JObject? obj = token as JObject;
        if (obj == null) return null;
        return obj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value as JArray;
    }

    public static bool? TryGetBool(this JToken token, string propName)
    {
        JObject? obj = token as JObject;
        if (obj == null) return null;
        JValue? val = obj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value as JValue;
        if (val == null) return null;

        // bool.TryParse below ignores case and surrounding spaces, so " TRUE " yields true, while
        // "1" yields null.
        if (val.Value is bool boolValue) return boolValue;

        string? strVal = val.Value<string>();
        if (string.IsNullOrWhiteSpace(strVal)) return null;

        return bool.TryParse(strVal, out bool result)
            ? result
            : null;
    }

    public static int? TryGetInt(this JToken token, string propName)
    {
        JObject? obj = token as JObject;
        if (obj == null) return null;
        JValue? val = obj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value as JValue;
        if (val == null) return null;

        // Integers parsed from JSON are boxed as long, so they miss this check and go through
        // text. 42L → "42" → 42, while 3000000000 overflows int and yields null, as does "1.5".
        if (val.Value is int intValue) return intValue;

        string? strVal = val.Value<string>();
        if (string.IsNullOrWhiteSpace(strVal)) return null;

        return int.TryParse(strVal, out int result)
            ? result
            : null;
    }

    public static long? TryGetLong(this JToken token, string propName)
    {
        JObject? obj = token as JObject;
        if (obj == null) return null;
        JValue? val = obj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value as JValue;
        if (val == null) return null;

        if (val.Value is long longValue) return longValue;

        string? strVal = val.Value<string>();
        if (string.IsNullOrWhiteSpace(strVal)) return null;

        return long.TryParse(strVal, out long result)
            ? result
            : null;
    }

    public static DateTime? TryGetDateTime(this JToken token, string propName)
    {
        JObject? obj = token as JObject;
        if (obj == null) return null;
        JValue? val = obj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value as JValue;
        if (val == null) return null;

        // With Json.NET's default settings, ISO date strings are already turned into DateTime
        // while parsing and return here. Other text is parsed with the invariant culture.
        if (val.Value is DateTime dtValue) return dtValue;

        string? strVal = val.Value<string>();
        if (string.IsNullOrWhiteSpace(strVal)) return null;

        return DateTime.TryParse(strVal,
            CultureInfo.InvariantCulture,
            DateTimeStyles.AllowWhiteSpaces,
            out DateTime result)
            ? result
            : null;
    }

    #endregion JToken Extension

    #region Serialize Object

    /// <summary>
    /// Never throws. Failures inside single members are marked handled and that member is skipped,
    /// and any other exception turns into the text "TypeName: ExceptionType message". With simple
    /// false, a $type entry is added to each object.
    /// </summary>
    public static string ToJsonSafe(this object? src,
        Formatting formatting = Formatting.None,
        bool simple = true,
        ICollection<string>? fieldsToMask = null,
        ICollection<string>? fieldsToDelete = null)
    {
        try
        {
            // Protobuf messages are recognised by interface name, so the Google.Protobuf assembly
            // need not be referenced.
            bool isProtoSrc = src?.GetType().GetInterfaces().Any(type => type.FullName.EqualsInv("Google.Protobuf.IMessage")) == true;

            fieldsToMask ??= [];
            fieldsToDelete ??= [];
            if (isProtoSrc)
            {
                // Google-Protobuf messages have unnecessary "has*" and "*Case" properties
                fieldsToDelete = [.. fieldsToDelete, "has*", "*case"];
            }

            // Reference loops are skipped rather than failing, nesting is limited to 30 levels,
            // and enums are written by name.
            JsonSerializerSettings settings = new()
            {
                Culture = CultureInfo.InvariantCulture,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                PreserveReferencesHandling = PreserveReferencesHandling.None,
                Error = (_, args) => args.ErrorContext.Handled = true,
                MaxDepth = 30,
                TypeNameHandling = simple
                    ? TypeNameHandling.None
                    : TypeNameHandling.Objects,
                Converters = new List<JsonConverter>()
                {
                    new StringEnumConverter(),
                },
                ContractResolver = new JsonContractResolver(fieldsToMask, fieldsToDelete)
            };

            return JsonConvert.SerializeObject(src, formatting, settings);
        }
        catch (Exception ex)
        {
            return $"{src?.GetType().Name}: {ex.GetType().Name} {ex.Message}";
        }
    }

    /// <summary>
    /// Controls which properties appear and how they are written. Delete rules run before mask
    /// rules, so a name that matches both is removed rather than masked.
    /// </summary>
    public class JsonContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// These patterns are added to every caller's mask list.
        /// </summary>
        private static readonly string[] FieldsToMask = ["*password*", "*token*", "*secret*", "authorization"];

        /// <summary>
        /// Types matched by short name, ignoring case, are written as one string and their members
        /// are not walked.
        /// </summary>
        private static readonly HashSet<string> TypesToSimplify = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            nameof(Type),
            "RuntimeType", "RuntimeMethodInfo",
            "ComponentRegistry", "OpenGenericRegistrationSource",
            nameof(System.Security.Claims.Claim),
            "SecurityIdentifier", nameof(CancellationToken), nameof(System.Net.IPAddress),
        };

        private readonly Regex _fieldsToMaskRegex;
        private readonly Regex _fieldsToDeleteRegex;

        public JsonContractResolver(IEnumerable<string> fieldsWildcardsToMask, IEnumerable<string> fieldsWildcardsToDelete)
        {
            // Turns wildcards into alternatives: "*" becomes ".*" and "?" becomes ".?" (zero or
            // one character). Empty entries are dropped. ["has*", "*case"] gives
            // "^(has.*)|(.*case)$". An empty list gives "^$", which matches only an empty name.
            string _ListoToPattern(IEnumerable<string> wildcards) =>
                "^" + string.Join("|",
                    wildcards
                        .Where(mask => mask.NotEmpty())
                        .Select(mask => Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".?"))
                        .Select(mask => $"({mask})")) + "$";

            this._fieldsToMaskRegex = new Regex(_ListoToPattern(fieldsWildcardsToMask.Concat(FieldsToMask)),
                RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

            this._fieldsToDeleteRegex = new Regex(_ListoToPattern(fieldsWildcardsToDelete),
                RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }

        /// <summary>
        /// A string contract with ToStringConverter makes Json.NET write the whole value through
        /// that converter.
        /// </summary>
        protected override JsonContract CreateContract(Type objectType)
        {
            if (TypesToSimplify.Any(t => objectType.Name.EqualsInv(t)))
            {
                JsonContract result = new JsonStringContract(objectType)
                {
                    Converter = new ToStringConverter()
                };
                return result;
            }

            return base.CreateContract(objectType);
        }

        private class ConstValueProvider<T> : IValueProvider
        {
            private readonly T _value;

            public ConstValueProvider(T value)
            {
                this._value = value;
            }

            public void SetValue(object target, object value) => throw new NotSupportedException();
            public object GetValue(object target) => this._value!;
        }

        /// <summary>
        /// Wraps the original getter of a masked property. Null stays null and blank strings are
        /// written unchanged, so an unset value still looks unset. Every other value, and any
        /// exception from the getter, becomes "***".
        /// </summary>
        private class MaskedValueProvider : IValueProvider
        {
            private readonly IValueProvider _valueProvider;

            public MaskedValueProvider(IValueProvider valueProvider)
            {
                this._valueProvider = valueProvider;
            }

            public void SetValue(object target, object value) => throw new NotSupportedException();

            public object GetValue(object target)
            {
                try
                {
                    object? value = this._valueProvider?.GetValue(target);
                    return value switch
                    {
                        null => null!,
                        string str when string.IsNullOrWhiteSpace(str) => str,
                        _ => "***",
                    };
                }
                catch (Exception)
                {
                    return "***";
                }
            }
        }

        protected override List<System.Reflection.MemberInfo> GetSerializableMembers(Type objectType) => base.GetSerializableMembers(objectType);

        /// <summary>
        /// A masked property is replaced by a new string-typed property. That property keeps only
        /// the name and the masking value provider, so converters and other settings from the
        /// original property do not apply to it.
        /// </summary>
        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization) =>
            base.CreateProperties(type, memberSerialization)
                .Where(m => !this._fieldsToDeleteRegex.IsMatch(m.PropertyName ?? ""))
                .Select(m =>
                {
                    if (!this._fieldsToMaskRegex.IsMatch(m.PropertyName ?? ""))
                        return m;
                    else
                        return new JsonProperty()
                        {
                            Readable = true,
                            PropertyType = typeof(string),
                            PropertyName = m.PropertyName,
                            ValueProvider = new MaskedValueProvider(m.ValueProvider!),
                        };
                })
                .ToList();

        /// <summary>
        /// Used only for the types in TypesToSimplify through CreateContract, which is why
        /// CanConvert accepts every type.
        /// </summary>
        private class ToStringConverter : JsonConverter
        {
            public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
            {
                if (value == null)
                {
                    writer.WriteNull();
                }
                else if (value is IFormattable formattable)
                {
                    // IFormattable values are formatted with the invariant culture, so numbers and
                    // addresses do not depend on the machine's locale.
                    writer.WriteValue(formattable.ToString(null, CultureInfo.InvariantCulture));
                }
                else
                {
                    // Finds the public parameterless ToString. If it is declared on object or
                    // ValueType it is not overridden, and "..." is written instead of the bare
                    // type name.
                    Type? declaringType = value.GetType().GetMethod(nameof(ToString), Type.EmptyTypes)?.DeclaringType;
                    if (declaringType == typeof(object) || declaringType == typeof(ValueType))
                    {
                        writer.WriteValue("...");
                    }
                    else
                    {
                        writer.WriteValue(value.ToString());
                    }
                }
            }

            public override object ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer) =>
                throw new NotSupportedException();

            public override bool CanConvert(Type objectType) => true;
        }
    }

    #endregion Serialize Object
}
