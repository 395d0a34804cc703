/*
 * Serializes arbitrary objects to JSON text for logs and reports without letting serialization
 * throw. Output is capped at a character limit, values whose member or key names match sensitive
 * wildcards become "***", and members matching delete wildcards are dropped. ToJsonSafe builds
 * Newtonsoft settings around JsonContractResolver and writes through CustomStringWriter, which
 * throws when the cap is reached; that exception is turned into truncated text ending in " ...",
 * and any other failure into a short type-and-message string. ToJsonLinesSafe shares one budget
 * across several items, and the parse helpers return null or false instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Cyleno.Reporter.Shared;

public static class JsonExtensions
{
	/// <summary>
	/// Every write overload ends in Write(string), so the length cap is enforced in one place. When
	/// a write would pass the cap, the prefix that still fits is kept and the exception carries the
	/// builder out to the caller.
	/// </summary>
	private class CustomStringWriter : TextWriter
	{
		public class SizeLimitReachedException : Exception
		{
			public StringBuilder ResultingStringBuilder { get; }

			public SizeLimitReachedException(StringBuilder resultingStringBuilder)
				: base("Text size limit reached")
			{
				ResultingStringBuilder = resultingStringBuilder;
			}
		}

		private readonly int _textLenLimit;

		private readonly StringBuilder _sb = new StringBuilder();

		public CustomStringWriter(int? textLenLimit = null) : base(CultureInfo.InvariantCulture)
		{
			// With no limit the cap is int.MaxValue, so the writer never throws.
			_textLenLimit = textLenLimit ?? int.MaxValue;
		}

		public StringBuilder StringBuilder => _sb;

		public override string ToString()
		{
			return _sb.ToString();
		}

		public override Encoding Encoding => Encoding.Unicode;

		public override void Write(string value)
		{
			if (string.IsNullOrEmpty(value))
				return;

			// Example: with a limit of 10 and 8 chars buffered, writing "abcd" keeps "ab", leaving
			// exactly 10 chars, and then throws.
			if (_sb.Length + value.Length > _textLenLimit)
			{
				// append only the part of the text that fits the limit
				var maxLen = Math.Max(0, _textLenLimit - _sb.Length);
				_sb.Append(value, 0, Math.Min(value.Length, maxLen));

				throw new SizeLimitReachedException(_sb);
			}

			_sb.Append(value);
		}
		public override void Write(char value) => Write(new string(new[] { value }));
		public override void Write(char[] buffer, int index, int count) => Write(new string(buffer, index, count));

		/// <summary>
		/// These async overrides run synchronously, so an overflow surfaces as a faulted task
		/// rather than a direct throw.
		/// </summary>
		public override async Task WriteAsync(char value) => Write(value);
		public override async Task WriteAsync(string value) => Write(value);
		public override async Task WriteAsync(char[] buffer, int index, int count) => Write(buffer, index, count);

		public override async Task WriteLineAsync(char value) => WriteLine(value);
		public override async Task WriteLineAsync(string value) => WriteLine(value);
		public override async Task WriteLineAsync(char[] buffer, int index, int count) => WriteLine(buffer, index, count);

		public override Task FlushAsync() => Task.CompletedTask;
	}

	private const int DefaultMaxTextLen = 5_000;
	/// <summary>
	/// All items share one character budget. Each item gets only the part of the budget not yet
	/// used. Example: with 5000, a first item of 4000 chars plus the two-char separator leaves 998
	/// for the second item. The loop stops once the budget is used, so items after that point are
	/// dropped.
	/// </summary>
	public static string ToJsonLinesSafe<TValue>(
		this IEnumerable<TValue> src,
		Formatting formatting = Formatting.None,
		string splitString = "\r\n",
		int? maxTextLen = null)
	{
		var ret = new StringBuilder();
		var actualMaxTextLen = maxTextLen ?? DefaultMaxTextLen;

		foreach (var x in src)
		{
			if (ret.Length > 0)
				ret.Append(splitString);

			// A truncated item ends in " ...", so the total can run a few characters past the
			// budget; the check below still stops the loop.
			ret.Append(x.ToJsonSafe(actualMaxTextLen - ret.Length, formatting));

			if (ret.Length >= actualMaxTextLen)
				break;
		}

		return ret.ToString();
	}

	/// <summary>
	/// Without a length this overload passes null, so the default cap of 5,000 characters applies.
	/// </summary>
	public static string ToJsonSafe(
		this object src,
		Formatting formatting = Formatting.Indented,
		bool simple = true,
		ICollection<string> fieldsToMask = null,
		ICollection<string> fieldsToDelete = null)
	{
		return ToJsonSafe(src, null, formatting, simple, fieldsToMask, fieldsToDelete);
	}

	public static string ToJsonSafe(
		this object src,
		int? maxTextLen,
		Formatting formatting = Formatting.Indented,
		bool simple = true,
		ICollection<string> fieldsToMask = null,
		ICollection<string> fieldsToDelete = null)
	{
		try
		{
			// Types implementing Google.Protobuf.IMessage get two extra delete wildcards, so their
			// members named has* or *case are left out of the output.
			var isGenerated = src?.GetType().GetInterfaces().Any(type => type.FullName.EqualsInv("Google.Protobuf.IMessage", true)) == true;
			fieldsToMask ??= new List<string>();
			fieldsToDelete ??= new List<string>();
			if(isGenerated)
			{
				fieldsToDelete = fieldsToDelete.Concat(new[] { "has*", "*case" }).ToList();
			}


			var serializerSettings = new JsonSerializerSettings
			{
				Culture = CultureInfo.InvariantCulture,
				ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
				PreserveReferencesHandling = PreserveReferencesHandling.None,
				Error = (sender, args) =>
				{
					// Marking every error handled lets the serializer skip a failing member and
					// keep writing the rest of the object.
					args.ErrorContext.Handled = true;
					if (args.ErrorContext.Error is CustomStringWriter.SizeLimitReachedException)
						throw args.ErrorContext.Error; // respect the size limit
				},
				MaxDepth = 30,
				TypeNameHandling = simple ? TypeNameHandling.None : TypeNameHandling.Objects,
				Converters = new List<JsonConverter>
				{
					new StringEnumConverter() // serialize enums as a strings
				},
				ContractResolver = new JsonContractResolver(fieldsToMask, fieldsToDelete),
			};

			var actualMaxTextLen = maxTextLen ?? DefaultMaxTextLen;
			var textWriter = new CustomStringWriter(actualMaxTextLen);

			using (var jsonTextWriter = new JsonTextWriter(textWriter))
			{
				jsonTextWriter.Formatting = formatting;

				var serializer = JsonSerializer.CreateDefault(serializerSettings);
				serializer.Formatting = formatting;
				serializer.Serialize(jsonTextWriter, src);
			}

			return textWriter.ToString();
		}
		catch (CustomStringWriter.SizeLimitReachedException limitReachedException)
		{
			// The text collected up to the cap is returned with " ..." appended to show it was
			// cut.
			return limitReachedException.ResultingStringBuilder?.ToString() + " ...";
		}
		catch (Exception e)
		{
			// Any other failure yields text such as "Order: InvalidOperationException message", so
			// callers always get a string back.
			return $"{src?.GetType().Name}: {e.GetType().Name} {e.Message}";
		}
	}

	/// <summary>
	/// Shapes contracts to hide secrets: names matching the mask regex keep their place but show
	/// "***", names matching the delete regex are dropped, listed framework types are written as
	/// plain strings, and dictionaries are written through key-aware converters.
	/// </summary>
	public class JsonContractResolver : DefaultContractResolver
	{
		/// <summary>
		/// These wildcards are always added to the caller's mask list, so these names are masked
		/// even when nothing is passed in.
		/// </summary>
		private static readonly string[]                FieldsToMask = new[]
		{
			"*password*", "*token*", "*secret*",
			"authorization",
			"authentication*",
			"*connectionstring*",
			"Cookie*",
		};

		/// <summary>
		/// Matched against the runtime type's short Name, case-insensitively. Values of these types
		/// are written as one string instead of their members.
		/// </summary>
		private static readonly HashSet<string>         TypesToSimplify = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"Type",
			"RuntimeType",
			"RuntimeMethodInfo",
			"ComponentRegistry",
			"OpenGenericRegistrationSource",
			"Claim",
			"SecurityIdentifier",
			"CancellationToken",
			"IPAddress",
		};

		private readonly Regex                          _fieldsToMaskRegex;
		private readonly Regex                          _fieldsToDeleteRegex;

		/// <summary>
		/// Returns the same value for every target object; writing through it is not supported.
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

		private class MaskedKeyValueProvider : IValueProvider
		{
			private const string            ValueMask = "***";
			private readonly Regex          _keyMask;
			private readonly IValueProvider _keyProvider;
			private readonly IValueProvider _valueProvider;

			public MaskedKeyValueProvider(Regex keyMask, IValueProvider keyProvider, IValueProvider valueProvider)
			{
				_keyMask = keyMask;
				_keyProvider = keyProvider;
				_valueProvider = valueProvider;
			}

			public void SetValue(object target, object value)
			{
				throw new NotSupportedException();
			}

			/// <summary>
			/// The paired key decides the masking. Example: key "DB_PASSWORD" matches "*password*",
			/// so the value is written as "***", while a null key leaves the value as it is.
			/// </summary>
			public object GetValue(object target)
			{
				var key = _keyProvider.GetValue(target);
				var ret = _valueProvider.GetValue(target);

				if (key == null || !_keyMask.IsMatch(key.ToString()))
					return ret;

				return ValueMask;
			}
		}

		private class MaskedValueProvider : IValueProvider
		{
			private const string            ValueMask = "***";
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
			/// Null stays null and blank strings are kept, so an unset secret still looks unset.
			/// Any other value, or a getter that throws, is written as "***".
			/// </summary>
			public object GetValue(object target)
			{
				try
				{
					var ret = _valueProvider?.GetValue(target);

					return ret switch
					{
						null => null,
						string retStr when string.IsNullOrWhiteSpace(retStr) => ret,
						_ => ValueMask
					};
				}
				catch (Exception)
				{
					return ValueMask;
				}
			}
		}

		/// <summary>
		/// Writes any value as one JSON string. IFormattable values use invariant culture. A type
		/// whose parameterless ToString is still the one from object or ValueType is written as
		/// "...", so no bare type name appears in the output.
		/// </summary>
		private class ToStringConverter : JsonConverter
		{
			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				if (value == null)
				{
					writer.WriteNull();
					return;
				}

				if (value is IFormattable formattable)
				{
					writer.WriteValue(formattable.ToString(null, CultureInfo.InvariantCulture));
					return;
				}

				var mi = value.GetType().GetMethod(nameof(ToString), Type.EmptyTypes);
				var t = mi?.DeclaringType;

				if (t == typeof(object) || t == typeof(ValueType))
				{
					writer.WriteValue("...");
					return;
				}

				writer.WriteValue(value.ToString());
			}

			public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
			{
				throw new NotSupportedException();
			}

			public override bool CanConvert(Type objectType)
			{
				return true;
			}
		}

		private class DictionaryValueConverter<TKey, TVal> : JsonConverter<IDictionary<TKey, TVal>>
		{
			private const string            ValueMask = "***";
			private readonly Regex          _fieldsToDeleteRegex;
			private readonly Regex          _fieldsToMaskRegex;

			public DictionaryValueConverter(Regex fieldsToDeleteRegex, Regex fieldsToMaskRegex)
			{
				_fieldsToDeleteRegex = fieldsToDeleteRegex;
				_fieldsToMaskRegex = fieldsToMaskRegex;
			}

			/// <summary>
			/// Keys are compared as text. A deleted key is skipped entirely, and a masked key keeps
			/// its name with the value replaced by "***".
			/// </summary>
			public override void WriteJson(JsonWriter writer, IDictionary<TKey, TVal> value, JsonSerializer serializer)
			{
				writer.WriteStartObject();
				foreach (var kv in value)
				{
					var key = kv.Key.ToString();
					// Values are joined with commas: a string is kept whole, and
					// a collection gives its items, as for header-style string arrays. Every value
					// is written as a string, never as nested JSON.
					var origVal = kv.Value is IEnumerable items && kv.Value is not string
						? string.Join(",", items.Cast<object>())
						: string.Join(",", kv.Value);

					if (_fieldsToDeleteRegex.IsMatch(key))
						continue;

					var maskedVal = _fieldsToMaskRegex.IsMatch(key) ? ValueMask : origVal;
					writer.WritePropertyName(key);
					writer.WriteValue(maskedVal);
				}
				writer.WriteEndObject();
			}

			public override IDictionary<TKey, TVal> ReadJson(JsonReader reader, Type objectType, IDictionary<TKey, TVal> existingValue, bool hasExistingValue, JsonSerializer serializer)
			{
				throw new NotSupportedException();
			}

			public override bool CanWrite => true;
			public override bool CanRead => false;
		}

		private class AspNetDictionaryValueConverter : JsonConverter<IEnumerable>
		{
			private const string            ValueMask = "***";
			private readonly Regex          _fieldsToDeleteRegex;
			private readonly Regex          _fieldsToMaskRegex;

			public AspNetDictionaryValueConverter(Regex fieldsToDeleteRegex, Regex fieldsToMaskRegex)
			{
				_fieldsToDeleteRegex = fieldsToDeleteRegex;
				_fieldsToMaskRegex = fieldsToMaskRegex;
			}

			/// <summary>
			/// Used for dictionaries whose type has no generic arguments. Key and Value are found
			/// by reflection on the first entry's type and reused for every later entry. If they
			/// are missing, an empty object is written. Any exception stops the entries silently,
			/// and the finally block still closes the object, so the output stays well-formed.
			/// </summary>
			public override void WriteJson(JsonWriter writer, IEnumerable value, JsonSerializer serializer)
			{
				var enumerator = value.GetEnumerator();
				try
				{
					writer.WriteStartObject();
					if (enumerator.MoveNext())
					{
						var current = enumerator.Current;
						var pairType = current?.GetType();
						var keyProperty = pairType?.GetProperty("Key");
						var valProperty = pairType?.GetProperty("Value");

						if(pairType == null || keyProperty == null || valProperty == null)
							return;

						do
						{
							current = enumerator.Current;
							var key = keyProperty.GetValue(current).ToString();
							var origVal = valProperty.GetValue(current).ToString();

							// Inside do-while, continue goes on to the MoveNext check, so a
							// deleted key skips only that entry.
							if (_fieldsToDeleteRegex.IsMatch(key))
								continue;

							var maskedVal = _fieldsToMaskRegex.IsMatch(key) ? ValueMask : origVal;
							writer.WritePropertyName(key);
							writer.WriteValue(maskedVal);
						} while (enumerator.MoveNext());
					}
				}
				catch
				{
					// ignore
				}
				finally
				{
					writer.WriteEndObject();
					(enumerator as IDisposable)?.Dispose();
				}
			}

			public override IEnumerable ReadJson(JsonReader reader, Type objectType, IEnumerable existingValue, bool hasExistingValue, JsonSerializer serializer)
			{
				throw new NotSupportedException();
			}

			public override bool CanWrite => true;
			public override bool CanRead => false;
		}

		public JsonContractResolver(
			IEnumerable<string> fieldsWildcardsToMask,
			IEnumerable<string> fieldsWildcardsToDelete)
		{
			// Turns wildcards into one anchored, case-insensitive regex. Example: "*token*"
			// escapes to "\*token\*" and becomes ".*token.*", and "?" becomes ".?", which matches
			// zero or one character. An empty list gives "^$", which matches only an empty name.
			string ListToPattern(IEnumerable<string> wildcards)
			{
				var regex = wildcards
					.Where(mask => mask.NotEmpty())
					.Select(mask => Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".?"))
					.Select(mask => $"({mask})");

				return "^" + string.Join("|", regex) + "$";
			}

			_fieldsToMaskRegex = new Regex(
				ListToPattern(fieldsWildcardsToMask.Concat(FieldsToMask)),
				RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

			_fieldsToDeleteRegex = new Regex(
				ListToPattern(fieldsWildcardsToDelete),
				RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
		}

		protected override JsonContract CreateContract(Type objectType)
		{
			// EqualsInv, called with true, compares the type name with each simplified name.
			if (TypesToSimplify.Any(t => objectType.Name.EqualsInv(t, true)))
					return new JsonStringContract(objectType) { Converter = new ToStringConverter() };

			return base.CreateContract(objectType);
		}

		protected override JsonDictionaryContract CreateDictionaryContract(Type objectType)
		{
			var ret = base.CreateDictionaryContract(objectType);

			// A concrete type with no generic arguments, such as a class deriving from
			// Dictionary<string, string>, takes this branch and is read by reflection on its
			// entries.
			if (objectType.GenericTypeArguments.Length == 0)
			{
				ret.Converter = new AspNetDictionaryValueConverter(_fieldsToDeleteRegex, _fieldsToMaskRegex);
				return ret;
			}

			// Only string-keyed generic dictionaries get the key-masking converter, closed over
			// the dictionary's own key and value types. Dictionaries with other key types keep
			// default serialization, so their entries are not masked by key.
			if (objectType.GenericTypeArguments.Length == 2 && objectType.GenericTypeArguments[0] == typeof(string))
			{
				var converterType = typeof(DictionaryValueConverter<,>).MakeGenericType(objectType.GenericTypeArguments);

				ret.Converter = (JsonConverter)Activator.CreateInstance(
					converterType,
					_fieldsToDeleteRegex, _fieldsToMaskRegex);
				return ret;
			}

			return ret;
		}

		protected override IList<JsonProperty> CreateProperties(
			Type type,
			MemberSerialization memberSerialization)
		{
			var origProps = base.CreateProperties(type, memberSerialization);

			// ASP.NET Core Environment Variables case (imitates the KeyVal<> pair structure)
			if (origProps.Count == 2)
			{
				var keyProp = origProps.FirstOrDefault(p => string.Equals(p.PropertyName, "key", StringComparison.OrdinalIgnoreCase));
				var valProp = origProps.FirstOrDefault(p => string.Equals(p.PropertyName, "value", StringComparison.OrdinalIgnoreCase));

				if (keyProp != null && valProp != null)
				{
					// This property replaces the original value property. Its type is object, so
					// unmasked values keep their own JSON form.
					var maskedValueProp = new JsonProperty
					{
						Readable = true,
						PropertyType = typeof(object),
						PropertyName = valProp.PropertyName,
						ValueProvider = new MaskedKeyValueProvider(_fieldsToMaskRegex, keyProp.ValueProvider, valProp.ValueProvider)
					};

					return new List<JsonProperty>
					{
						keyProp,
						maskedValueProp
					};
				}
			}

			return origProps;
		}

		protected override JsonProperty CreateProperty(
			MemberInfo member,
			MemberSerialization memberSerialization)
		{
			var ret = base.CreateProperty(member, memberSerialization);

			// A missing property name is tested as "", which matches the delete regex when its
			// wildcard list is empty.
			if(_fieldsToDeleteRegex.IsMatch(ret.PropertyName ?? ""))
			{
				ret.ShouldSerialize = _ => false;
				ret.Ignored = true;
			}

			// A masked property is rebuilt from scratch; only its name is kept, and its value is
			// read through MaskedValueProvider.
			if (_fieldsToMaskRegex.IsMatch(ret.PropertyName ?? ""))
			{
				// mask value
				var maskedValueProp = new JsonProperty
				{
					Readable = true,
					PropertyType = typeof(string),
					PropertyName = ret.PropertyName,
					ValueProvider = new MaskedValueProvider(ret.ValueProvider)
				};

				return maskedValueProp;
			}

			return ret;
		}

		protected override List<MemberInfo> GetSerializableMembers(Type objectType)
		{
			return base.GetSerializableMembers(objectType);
		}
	}

	/// <summary>
	/// Hides the given property names, compared case-insensitively with invariant culture, by
	/// making them never serialize.
	/// </summary>
	public class IgnorePropertiesResolver : DefaultContractResolver
	{
		private readonly HashSet<string>                _ignoreProps;

		public IgnorePropertiesResolver(params string[] propNamesToIgnore)
		{
			_ignoreProps = new HashSet<string>(propNamesToIgnore, StringComparer.InvariantCultureIgnoreCase);
		}

		protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
		{
			var ret = base.CreateProperty(member, memberSerialization);

			if (_ignoreProps.Contains(ret.PropertyName))
			{
				ret.ShouldSerialize = _ => false;
			}

			return ret;
		}
	}

	/// <summary>
	/// Returns null for null input, invalid JSON, or JSON whose top level is not an object.
	/// </summary>
	public static JObject ToJObjectSafe(this string src)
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

	public static bool TryDeserializeJson<TRet>(this string json, out TRet ret, Action<Exception> onError = null)
	{
		try
		{
			// Dates parsed from the text are converted to UTC.
			ret = JsonConvert.DeserializeObject<TRet>(json, new JsonSerializerSettings
			{
				DateTimeZoneHandling = DateTimeZoneHandling.Utc
			});
			return true;
		}
		catch (Exception e)
		{
			// The exception is passed to the optional callback and is not rethrown; ret is set to
			// the type's default.
			onError?.Invoke(e);

			ret = default;
			return false;
		}
	}
}
