/*
 * Extension methods that turn arbitrary objects into JSON for logs without letting serialization
 * errors escape. Output is capped in length, properties whose names look like credentials are
 * masked, chosen names are dropped, and some runtime types are written as single strings.
 * ToJsonSafe does the work: a custom contract resolver shapes each type, and a size-limited writer
 * aborts serialization once the cap is hit. The line variants call it with indentation off. A
 * second resolver hides named properties, and two helpers parse JSON, returning null or false
 * instead of throwing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Configuration
{
    //https://github.com/aspnet/Mvc/issues/7753#issuecomment-408678211
    public static partial class JsonExtensions
    {
        /// <summary>
        /// Character cap used when no maxTextLen is given.
        /// </summary>
        private const int DefaultMaxTextLen = 5000;

        /// <summary>
        /// Each item gets only the room left under the shared cap. Example with the 5000 default:
        /// after 4990 characters plus a two-character separator, the next item gets 8 characters,
        /// is cut and ends with " ...", and the loop stops, so the total can pass the cap by that
        /// suffix. A null sequence gives an empty string.
        /// </summary>
        public static string? ToJsonLinesSafe<TValue>(this IEnumerable<TValue>? src, bool? indented = null,
            string splitString = "\r\n", int? maxTextLen = null)
        {
            if (src == null)
            {
                return "";
            }

            var result = new StringBuilder();

            int realMaxTextLen = maxTextLen ?? DefaultMaxTextLen;
            foreach (var value in src)
            {
                if (result.Length > 0)
                {
                    result.Append(splitString);
                }

                result.Append(value.ToJsonSafe(indented ?? false, true, null, null,
                    realMaxTextLen - result.Length));
                if (result.Length >= realMaxTextLen)
                {
                    break;
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Single-line form: indentation off unless asked for, no type names.
        /// </summary>
        public static string? ToJsonLineSafe(this object? src, bool? indented = null, int? maxTextLen = null)
        {
            return src.ToJsonSafe(indented ?? false, true, null, null, maxTextLen);
        }

        /// <summary>
        /// Returns JSON, a cut text ending in " ..." when the cap is reached, or a short error
        /// text; serialization exceptions do not leave this method. A null indented means indented
        /// output here, unlike the line variants.
        /// </summary>
        public static string? ToJsonSafe(this object? src, bool? indented = null, bool simple = true,
            ICollection<string>? fieldsToMask = null, ICollection<string>? fieldsToDelete = null, int? maxTextLen = null)

        {
            fieldsToMask ??= new List<string>();
            fieldsToDelete ??= new List<string>();

            // Protobuf messages are recognised by interface name alone; their has* and *case
            // properties are dropped.
            if (src != null && src.GetType().GetInterfaces().Any(type => type.FullName.EqualsInv("Google.Protobuf.IMessage")))
            {
                fieldsToDelete = fieldsToDelete.Concat(new[] { "has*", "*case" }).ToList();
            }

            try
            {
                // With simple false, objects get $type names; MaxDepth 30 limits nesting, and
                // properties that would loop back to an object being written are skipped.
                var settings = new JsonSerializerSettings
                {
                    Culture = CultureInfo.InvariantCulture,
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    PreserveReferencesHandling = PreserveReferencesHandling.None,
                    Error = (_, args) =>
                    {
                        //keep going if serialization cannot be done
                        args.ErrorContext.Handled = true;

                        // All other errors are marked handled so the failing member is skipped and
                        // serialization goes on; the size-limit exception is rethrown so the run
                        // unwinds to the catch below with the partial text.
                        if (args.ErrorContext.Error is CustomStringWriter.SizeLimitReachedException)
                        {
                            //needed to break serialization
                            throw args.ErrorContext.Error;
                        }
                    },
                    MaxDepth = 30, //default=64
                    TypeNameHandling = simple ? TypeNameHandling.None : TypeNameHandling.Objects,
                    Converters = new List<JsonConverter>
                    {
                        new StringEnumConverter() //do not use numbers in serialization
                    },
                    ContractResolver = new JsonContractResolver(fieldsToMask, fieldsToDelete)
                };

                // The writer throws once the cap would be passed, keeping what fits.
                var sb = new CustomStringWriter(maxTextLen ?? DefaultMaxTextLen);
                using (var jsonWriter = new JsonTextWriter(sb))
                {
                    jsonWriter.Formatting = (indented ?? true) ? Formatting.Indented : Formatting.None;
                    var serializer = JsonSerializer.CreateDefault(settings);
                    serializer.Formatting = (indented ?? true) ? Formatting.Indented : Formatting.None;
                    serializer.Serialize(jsonWriter, src);
                }

                return sb.ToString();
            }
            catch (CustomStringWriter.SizeLimitReachedException ex)
            {
                // ResultingStringBuilder holds the text up to the cap; " ..." marks the cut.
                return ex.ResultingStringBuilder?.ToString() + " ...";
            }
            catch (Exception ex)
            {
                // Any other failure becomes "type name: exception type message", so callers still
                // get a string.
                return $"{src?.GetType().Name}: {ex.GetType().Name} {ex.Message}";
            }
        }

        /// <summary>
        /// Shapes contracts for ToJsonSafe: listed types become strings, and matching property
        /// names are masked or removed. Caller wildcards to mask are joined with the built-in list
        /// below.
        /// </summary>
        public class JsonContractResolver : DefaultContractResolver
        {
            /// <summary>
            /// Compared with the short type name, ignoring case; these types are written through
            /// ToStringConverter as one string instead of member by member.
            /// </summary>
            private static readonly HashSet<string> TypesToSimplify = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                "Type",
                "RuntimeType",
                "RuntimeMethodInfo",
                "ComponentRegistry",
                "OpenGenericRegistrationSource",
                "Claim",
                "SecurityIdentifier",
                "CancellationToken",
                "IPAddress"
            };

            // ReSharper disable once DataMemberSuffix
            private static readonly string[] FieldsToMask =
            {
                "*password*",
                "*token*",
                "*secret*",
                "authorization",
                "authentication*",
                "*connectionstring*"
            };

            private readonly Regex _fieldsToMaskRegex;
            private readonly Regex _fieldsToDeleteRegex;

            public JsonContractResolver(IEnumerable<string> fieldsWildcardsToMask,
                IEnumerable<string> fieldsWildcardsToDelete)
            {
                // Turns wildcards into one anchored, case-insensitive pattern. For example,
                // "*token*" becomes ^((.*token.*))$ and matches "AccessToken". An empty list gives
                // ^()$, which matches only an empty name.
                string ListoToPattern(IEnumerable<string> wildcards)
                {
                    // Blank wildcards are dropped; after escaping, * becomes .* and ? becomes .?,
                    // so ? matches zero or one character.
                    var vals = wildcards.Where(mask => mask.NotEmpty())
                        .Select(mask => Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".?"))
                        .Select(mask => $"({mask})");

                    var pattern = "^(" + string.Join("|", vals) + ")$";
                    return pattern;
                }

                _fieldsToMaskRegex = new Regex(ListoToPattern(fieldsWildcardsToMask.Concat(FieldsToMask)),
                    RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                _fieldsToDeleteRegex = new Regex(ListoToPattern(fieldsWildcardsToDelete),
                    RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }

            /// <summary>
            /// Listed types get a string contract whose converter writes one value; others use the
            /// default contract.
            /// </summary>
            protected override JsonContract CreateContract(Type objectType)
            {
                if (TypesToSimplify.Any(t => objectType.Name.EqualsInv(t)))
                {
                    var contract = new JsonStringContract(objectType);
                    contract.Converter = new ToStringConverter();

                    return contract;
                }

                return base.CreateContract(objectType);
            }

            protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
            {
                // Deletion is checked first, so a name matching both lists is removed, not masked.
                // A null name is tested as an empty string, which the ^()$ pattern from an empty
                // deletion list matches, so such properties are dropped in that case.
                var properties = base.CreateProperties(type, memberSerialization);

                // Only serializer properties that are not on deletion list and peroperly "mask" the values
                var maskedProperties = properties
                    .Where(m => !_fieldsToDeleteRegex.IsMatch(m.PropertyName ?? ""))
                    .Select(m =>
                    {
                        if (_fieldsToMaskRegex.IsMatch(m.PropertyName ?? ""))
                        {
                            // The replacement keeps only the name and a masking value provider; it
                            // is typed as string and not writable, so the serializer writes the
                            // masked result rather than the original value.
                            return new JsonProperty
                            {
                                Readable = true,
                                PropertyType = typeof(String),
                                PropertyName = m.PropertyName,
                                ValueProvider = new MaskedValueProvider(m.ValueProvider)
                            };
                        }

                        return m;
                    });

                return maskedProperties.ToList();
            }

            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var members = base.GetSerializableMembers(objectType);

                return members;
            }

            class ConstValueProvider<T> : IValueProvider
            {
                private T _value;

                public ConstValueProvider(T value)
                {
                    _value = value;
                }
                public void SetValue(object target, object val)
                {
                    throw new NotSupportedException();
                }

                public object GetValue(object target)
                {
                    return _value;
                }
            }

            /// <summary>
            /// Examples for GetValue: null stays null, an empty or whitespace string is returned
            /// unchanged, "abc" or 42 becomes ***, and a getter that throws also gives ***.
            /// </summary>
            class MaskedValueProvider : IValueProvider
            {
                IValueProvider _valueProvider;

                public MaskedValueProvider(IValueProvider valueProvider)
                {
                    _valueProvider = valueProvider;
                }
                public void SetValue(object target, object value)
                {
                    throw new NotSupportedException();
                }

                public object GetValue(object target)
                {
                    try
                    {
                        var value = _valueProvider?.GetValue(target);
                        if (value == null)
                        {
                            return null;
                        }

                        return value is string passValue &&
                               string.IsNullOrWhiteSpace(passValue) ? passValue : "***";
                    }
                    catch (Exception)
                    {
                        return "***";
                    }
                }
            }

            /// <summary>
            /// Used through string contracts. IFormattable values use invariant culture; other
            /// values use ToString only when their type overrides it, otherwise "..." is written
            /// instead of the bare type name.
            /// </summary>
            class ToStringConverter : JsonConverter
            {
                public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
                {
                    if (value == null)
                    {
                        writer.WriteNull();
                    }
                    else if (value is IFormattable formattable)
                    {
                        writer.WriteValue(formattable.ToString(null, CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        // GetMethod with no parameters finds the most derived public ToString,
                        // whose declaring type shows whether it was overridden.
                        var declaringType = value.GetType().GetMethod(nameof(ToString), Type.EmptyTypes)
                            ?.DeclaringType;
                        if (declaringType == typeof(object) || declaringType == typeof(ValueType)) //if ToString is not overridden
                        {
                            writer.WriteValue("...");
                        }
                        else
                        {
                            writer.WriteValue(value.ToString());
                        }
                    }
                }

                public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
                    JsonSerializer serializer)
                {
                    throw new NotSupportedException();
                }

                public override bool CanConvert(Type objectType)
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Hides properties by name, ignoring case, and also any property without a name; the
        /// property stays in the contract but ShouldSerialize returns false.
        /// </summary>
        public class IgnorePropertiesResolver : DefaultContractResolver
        {
            private readonly HashSet<string> _ignoreProps;

            public IgnorePropertiesResolver(params string[] propNamesToIgnore)
            {
                _ignoreProps = new HashSet<string>(propNamesToIgnore, StringComparer.InvariantCultureIgnoreCase);
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                if (property.PropertyName == null || _ignoreProps.Contains(property.PropertyName))
                {
                    property.ShouldSerialize = _ => false;
                }

                return property;
            }
        }

        private partial class CustomStringWriter : TextWriter
        {
            /// <summary>
            /// Thrown from Write to stop the serializer mid-stream; it carries the builder so the
            /// catcher can return the partial text.
            /// </summary>
            public class SizeLimitReachedException : Exception
            {
                public SizeLimitReachedException(StringBuilder resultingStringBuilder) : base("Text size limit reached")
                {
                    ResultingStringBuilder = resultingStringBuilder;
                }

                public StringBuilder ResultingStringBuilder { get; }
            }

            /// <summary>
            /// Maximum number of characters the builder may hold.
            /// </summary>
            private readonly int _textLenLimit;
            private readonly StringBuilder _sb;

            public override string? ToString()
            {
                return _sb.ToString();
            }

            public override Encoding Encoding
            {
                get { return Encoding.Unicode; }
            }

            /// <summary>
            /// The other write overloads funnel here. Example with limit 10 and 8 characters held:
            /// writing "abcd" appends "ab" and throws; when no room remains, nothing is appended
            /// before the throw.
            /// </summary>
            public override void Write(string? value)
            {
                if (string.IsNullOrEmpty(value))
                    return;

                if (_sb.Length + value.Length > _textLenLimit)
                {
                    var remaining = _textLenLimit - _sb.Length;
                    _sb.Append(value, 0, Math.Max(0, Math.Min(value.Length, remaining)));
                    throw new SizeLimitReachedException(_sb);
                }

                _sb.Append(value);
            }

            public override void Write(char value)
            {
                Write(new string(new[] { value }));
            }

            public override void Write(char[] buffer, int index, int count)
            {
                Write(new string(buffer, index, count));
            }

            /// <summary>
            /// The async overloads run synchronously; a size-limit exception ends up in the
            /// returned task instead of being thrown at the call.
            /// </summary>
            public override async Task WriteAsync(char value)
            {
                Write(value);
            }

            public override async Task WriteAsync(string? value)
            {
                Write(value);
            }

            public override async Task WriteAsync(char[] buffer, int index, int count)
            {
                Write(buffer, index, count);
            }

            public override async Task WriteLineAsync(char value)
            {
                WriteLine(value);
            }

            public override async Task WriteLineAsync(string? value)
            {
                WriteLine(value);
            }

            public override async Task WriteLineAsync(char[] buffer, int index, int count)
            {
                WriteLine(buffer, index, count);
            }

            /// <summary>
            /// Nothing is buffered outside the builder, so flushing does nothing.
            /// </summary>
            public override Task FlushAsync()
            {
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// Returns null for malformed JSON and for valid JSON whose root is not an object, such as
        /// an array; a null input also ends in null through the catch.
        /// </summary>
        public static JObject? ToJobjectSafe(this string src)
        {
            try
            {
                return JObject.Parse(src);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Null or empty text returns false without calling onError; a parse failure calls onError,
        /// then returns false with ret set to default. Dates are converted to UTC. The JSON text
        /// null parses successfully, returning true with a default ret.
        /// </summary>
        public static bool TryDeserializeJson<TRet>(this string json, out TRet ret, Action<Exception>? onError = null)
        {
            try
            {
                if (string.IsNullOrEmpty(json))
                {
                    ret = default(TRet);
                    return false;
                }

                ret = JsonConvert.DeserializeObject<TRet>(json, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                });
                return true;
            }
            catch (Exception ex)
            {
                onError?.Invoke(ex);
                ret = default(TRet);
                return false;
            }
        }
    }
}
