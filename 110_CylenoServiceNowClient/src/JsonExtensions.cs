/*
 * Reads typed values from JSON objects without throwing and serializes arbitrary objects to JSON
 * text for logging. The TryGet readers look a property up by name ignoring case and return null or
 * false when the token is not an object, the property is absent, or the value cannot be converted.
 * Most of them first accept the value already stored in the wanted CLR type, then fall back to
 * parsing its string form. ToJsonSafe builds serializer settings around JsonContractResolver,
 * which drops and masks properties by wildcard name, turns selected types into single strings, and
 * suppresses serialization errors, so a broken object yields partial JSON or a short error text
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Cyleno.ServiceNow.Client
{
    internal static class JsonExtensions
    {
        public static bool TryGetString(this JToken token, string propName, out string result)
        {
            result = null;

            if (!(token is JObject jo))
                return false;

            // A property holding an object or array is not a JValue, so it counts as absent here.
            if (!(jo.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JValue jvalue))
                return false;

            // An explicit JSON null still returns true, with result set to null.
            result = jvalue.Value<string>();
            return true;
        }

        /// <summary>
        /// Returns null both when the property is missing and when it holds JSON null, so callers
        /// cannot tell the two apart.
        /// </summary>
        public static string TryGetString(this JToken token, string propName)
        {
            if (!token.TryGetString(propName, out var result))
                return null;

            return result;
        }

        public static bool TryGetStringEnum<TEnum>(this JToken token, string propName, out TEnum result) where TEnum : struct
        {
            result = default;
            // Parsing ignores case, and Enum.TryParse also accepts numeric text such as "2"; on
            // failure result is left at the enum's default.
            return token.TryGetString(propName, out var strValue)
                && Enum.TryParse(strValue, true, out result);
        }

        public static TEnum? TryGetEnum<TEnum>(this JToken token, string propName) where TEnum : struct
        {
            if (!(token is JObject jo))
                return null;

            if (!(jo.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JValue jvalue))
                return null;

            switch (jvalue.Value)
            {
                // Value already boxed as the enum type is returned unchanged.
                case TEnum enumValue:
                    return enumValue;

                case int intValue:
                    // The unboxing cast succeeds only when the enum's underlying type is int; for
                    // any other underlying type it throws InvalidCastException.
                    return (TEnum)(object)intValue;
            }

            // Any other stored value, such as a long, is handled through its string form.
            var strValue = jvalue.Value<string>();

            if (string.IsNullOrWhiteSpace(strValue))
                return null;

            // Unlike TryGetStringEnum, this overload parses with case sensitivity, so "active"
            // does not match a member named Active.
            if (Enum.TryParse(strValue, out TEnum result))
                return result;

            return null;
        }

        public static JArray TryGetArray(this JToken token, string propName)
        {
            if (!(token is JObject jo))
                return null;

            if (!(jo.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JArray array))
                return null;

            return array;
        }

        public static bool? TryGetBool(this JToken token, string propName)
        {
            if (!(token is JObject jo))
                return null;

            if (!(jo.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JValue jvalue))
                return null;

            switch (jvalue.Value)
            {
                case bool boolValue:
                    return boolValue;

            }

            // A numeric value such as 1 becomes the text "1", which bool.TryParse rejects, so it
            // yields null.
            var strValue = jvalue.Value<string>();

            if (string.IsNullOrWhiteSpace(strValue))
                return null;

            // Accepts "true" and "false" in any letter case, with surrounding whitespace allowed.
            if (bool.TryParse(strValue, out var result))
                return result;

            return null;
        }

        public static int? TryGetInt(this JToken token, string propName)
        {
            if (!(token is JObject jo))
                return null;

            if (!(jo.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JValue jvalue))
                return null;

            switch (jvalue.Value)
            {
                case int intValue:
                    return intValue;
            }

            // A number stored as some type other than int arrives here as text, for example 42 as
            // "42", which then parses to 42; text outside the int range or with a fraction, such
            // as "3.5", gives null.
            var strValue = jvalue.Value<string>();

            if (string.IsNullOrWhiteSpace(strValue))
                return null;

            if (int.TryParse(strValue, out var result))
                return result;

            return null;
        }

        public static long? TryGetLong(this JToken token, string propName)
        {
            if (!(token is JObject jo))
                return null;

            if (!(jo.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JValue jvalue))
                return null;

            switch (jvalue.Value)
            {
                case long longValue:
                    return longValue;
            }

            var strValue = jvalue.Value<string>();

            if (string.IsNullOrWhiteSpace(strValue))
                return null;

            // Same flow as TryGetInt, but only a boxed long takes the direct path.
            if (long.TryParse(strValue, out var result))
                return result;

            return null;
        }

        public static DateTime? TryGetDateTime(this JToken token, string propName)
        {
            if (!(token is JObject jo))
                return null;

            if (!(jo.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JValue jvalue))
                return null;

            switch (jvalue.Value)
            {
                // Taken when the JSON reader already turned the text into a DateTime.
                case DateTime dateValue:
                    return dateValue;
            }

            var strValue = jvalue.Value<string>();

            if (string.IsNullOrWhiteSpace(strValue))
                return null;

            // Invariant culture keeps the result independent of the machine's regional settings;
            // whitespace around the text is tolerated.
            if (DateTime.TryParse(strValue, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var result))
                return result;

            return null;
        }


        /// <summary>
        /// Produces JSON for logging and does not throw: member errors are swallowed by the Error
        /// handler, and anything that still escapes becomes "TypeName: ExceptionType message". When
        /// simple is false, type names are written for objects.
        /// </summary>
        public static string ToJsonSafe(this object src, Formatting formatting = Formatting.None,
            bool simple = true, ICollection<string> fieldsToMask = null, ICollection<string> fieldsToDelete = null)
        {
            try
            {
                // Objects are recognised as protobuf messages by implementing an interface whose
                // full name matches Google.Protobuf.IMessage.
                var isProtoBuf = src?.GetType().GetInterfaces()
                    .Any(type => type.FullName.EqualsInv("Google.Protobuf.IMessage")) ?? false;

                fieldsToMask ??= new List<string>();
                fieldsToDelete ??= new List<string>();

                if (isProtoBuf)
                {
                    // Adds patterns that drop protobuf helper members such as HasName or
                    // ValueCase; Concat builds a new list, so the caller's collection is not
                    // modified.
                    fieldsToDelete = fieldsToDelete.Concat(new[] { "has*", "*case" }).ToList();
                }

                // A new resolver is made on every call, so the contracts it caches reflect only
                // this call's mask and delete lists.
                var settings = new JsonSerializerSettings
                {
                    Culture = CultureInfo.InvariantCulture,
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    PreserveReferencesHandling = PreserveReferencesHandling.None,
                    Error = (sender, args) =>
                    {
                        // Marking each error handled makes the serializer skip the failing member
                        // and continue.
                        args.ErrorContext.Handled = true;
                    },
                    MaxDepth = 30,
                    TypeNameHandling = simple ? TypeNameHandling.None : TypeNameHandling.Objects,
                    Converters = new List<JsonConverter> { new StringEnumConverter() },
                    ContractResolver = new JsonContractResolver(fieldsToMask, fieldsToDelete)
                };

                return JsonConvert.SerializeObject(src, formatting, settings);
            }
            catch (Exception ex)
            {
                return $"{src?.GetType().Name}: {ex.GetType().Name} {ex.Message}";
            }
        }


        public class JsonContractResolver : DefaultContractResolver
        {
            /// <summary>
            /// Built-in mask patterns, always added to the caller's list. "authorization" has no
            /// wildcard, so it matches only that exact name, ignoring case.
            /// </summary>
            private static readonly string[] FieldsToMask = { "*password*", "*token*", "*secret*", "authorization" };

            /// <summary>
            /// Types serialized as a single string instead of by walking their members; matching in
            /// CreateContract uses the short type Name only.
            /// </summary>
            private static readonly HashSet<string> TypesToSimplify = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                "Type", "RuntimeType", "RuntimeMethodInfo", "ComponentRegistry", "OpenGenericRegistrationSource",
                "Claim", "SecurityIdentifier", "CancellationToken", "IPAddress"
            };

            private readonly Regex _fieldsToMaskRegex;
            private readonly Regex _fieldsToDeleteRegex;

            public JsonContractResolver(IEnumerable<string> fieldsWildcardsToMask, IEnumerable<string> fieldsWildcardsToDelete)
            {
                // Turns wildcards into one anchored alternation: "*token*" becomes
                // "^(.*token.*)$", "*" matches any run of characters and "?" matches zero or one
                // character. An empty list gives "^$", which matches only an empty name.
                string ListoToPattern(IEnumerable<string> wildcards)
                {
                    var parts = wildcards
                        .Where(mask => mask.NotEmpty())
                        .Select(mask => Regex.Escape(mask)
                            .Replace(@"\*", ".*")
                            .Replace(@"\?", ".?")
                        )
                        .Select(mask => "(" + mask + ")");

                    return "^" + string.Join("|", parts) + "$";
                }

                _fieldsToMaskRegex = new Regex(ListoToPattern(fieldsWildcardsToMask.Concat(FieldsToMask)),
                    RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

                _fieldsToDeleteRegex = new Regex(ListoToPattern(fieldsWildcardsToDelete),
                    RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
            }

            /// <summary>
            /// Replacing the contract with a string contract plus ToStringConverter keeps the
            /// serializer from reflecting over members of these types.
            /// </summary>
            protected override JsonContract CreateContract(Type objectType)
            {
                if (TypesToSimplify.Any(t => objectType.Name.EqualsInv(t)))
                {
                    var stringContract = new JsonStringContract(objectType);
                    stringContract.Converter = new ToStringConverter();
                    return stringContract;
                }
                
                return base.CreateContract(objectType);
            }

            /// <summary>
            /// Deletion is checked first, so a name matching both lists is dropped rather than
            /// masked. For example, with default masks a property named ApiToken matches "*token*"
            /// and is written as "***".
            /// </summary>
            protected override IList<Newtonsoft.Json.Serialization.JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
            {
                var properties = base.CreateProperties(type, memberSerialization);

                return properties
                    .Where(m => !_fieldsToDeleteRegex.IsMatch(m.PropertyName ?? ""))
                    .Select(m =>
                    {
                        if (_fieldsToMaskRegex.IsMatch(m.PropertyName ?? ""))
                        {
                            // The masked property is declared as a string and reads through
                            // MaskedValueProvider, which wraps the original value provider.
                            return new Newtonsoft.Json.Serialization.JsonProperty
                            {
                                Readable = true,
                                PropertyType = typeof(string),
                                PropertyName = m.PropertyName,
                                ValueProvider = new MaskedValueProvider<string>(m.ValueProvider)
                            };
                        }

                        return m;
                    })
                    .ToList();
            }
        
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                return base.GetSerializableMembers(objectType);
            }

            private class ToStringConverter : JsonConverter
            {
                /// <summary>
                /// Writes one JSON string per object, preferring an invariant-culture IFormattable
                /// rendering over plain ToString.
                /// </summary>
                public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
                {
                    if (value == null)
                    {
                        writer.WriteNull();
                        return;
                    }
                    
                    if (value is IFormattable formatable)
                    {
                        var str = formatable.ToString(null, CultureInfo.InvariantCulture);
                        writer.WriteValue(str);
                        return;
                    }

                    var toStringMethod = value.GetType().GetMethod("ToString", Type.EmptyTypes);
                    if (toStringMethod != null)
                    {
                        var rootType = toStringMethod.DeclaringType;
                        // A ToString inherited from object or ValueType would only print the type
                        // name, so "..." is written instead.
                        if (rootType == typeof(object) || rootType == typeof(ValueType))
                        {
                            writer.WriteValue("...");
                            return;
                        }
                    }
                    
                    writer.WriteValue(value.ToString());
                }

                /// <summary>
                /// The converter is for output only; deserializing through it throws.
                /// </summary>
                public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
                {
                    throw new NotSupportedException();
                }

                public override bool CanConvert(Type objectType)
                {
                    // Returns true for every type, but the converter is attached only to contracts
                    // built for TypesToSimplify.
                    return true;
                }
            }

            /// <summary>
            /// Returns the same stored value for every target; writing through it throws.
            /// </summary>
            private class ConstValueProvider<T> : IValueProvider
            {
                private readonly T _value;

                public ConstValueProvider(T value)
                {
                    _value = value;
                }

                public void SetValue(object target, object value)
                {
                    throw new NotSupportedException();
                }

                public object GetValue(object target)
                {
                    return _value;
                }
            }

            private class MaskedValueProvider<T> : IValueProvider
            {
                private readonly IValueProvider _valueProvider;

                public MaskedValueProvider(IValueProvider valueProvider)
                {
                    _valueProvider = valueProvider;
                }

                public void SetValue(object target, object value)
                {
                    throw new NotSupportedException();
                }

                /// <summary>
                /// Null stays null and a blank string is kept as is, so a missing or empty secret
                /// remains visible; any other value, or a failure while reading, becomes "***".
                /// </summary>
                public object GetValue(object target)
                {
                    try
                    {
                        var actual = _valueProvider?.GetValue(target);
                        if (actual == null)
                            return null;

                        return actual is string str && string.IsNullOrWhiteSpace(str) ? str : "***";
                    }
                    catch (Exception)
                    {
                        return "***";
                    }
                }
            }
        }
    }
}
