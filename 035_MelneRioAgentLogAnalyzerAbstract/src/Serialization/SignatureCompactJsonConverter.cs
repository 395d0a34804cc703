/*
 * Reads and writes a value of T with the serializer's ordinary object handling, and emits it as
 * one unindented JSON value. Each call swaps the serializer's contract resolver for a
 * ForceDefaultContractResolver that hides any contract converter for T. The nested Serialize or
 * Deserialize therefore does not come back into this converter, and the previous resolver is put
 * back afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Serialization
{
	/// <summary>
	/// Special JSON converter that serializes objects as compact one-line jsons
	/// but doesn't touch inner objects format unless they are SignatureCompactJsonConverter as well
	/// </summary>
	public class SignatureCompactJsonConverter<T> : JsonConverter<T>
	{
		public override T ReadJson(JsonReader reader, Type objectType, T existingValue, bool hasExistingValue, JsonSerializer serializer)
		{
			var contractResolver = serializer.ContractResolver;
			serializer.ContractResolver = new ForceDefaultContractResolver(typeof(T), typeof(T));
			var result = serializer.Deserialize<T>(reader);
			serializer.ContractResolver = contractResolver;
			return result;
		}

		public override void WriteJson(JsonWriter writer, T value, JsonSerializer serializer)
		{
			var contractResolver = serializer.ContractResolver;
			serializer.ContractResolver = new ForceDefaultContractResolver(typeof(T), typeof(T));

			var sb = new StringBuilder();
			using (var stringWriter = new StringWriter(sb))
			using (var innerWriter = new JsonTextWriter(stringWriter) { Formatting = Newtonsoft.Json.Formatting.None })
			{
				// The whole value, with everything nested in it, goes through the unindented inner
				// writer. WriteRawValue then drops that text into the outer writer as a single
				// value, whatever formatting the outer writer uses.
				serializer.Serialize(innerWriter, value);
				writer.WriteRawValue(sb.ToString());
			}
			serializer.ContractResolver = contractResolver;
		}

		private class ForceDefaultContractResolver : DefaultContractResolver
		{
			private readonly Type[] _defaultConverterForTypes;

			public ForceDefaultContractResolver(params Type[] defaultConverterForTypes)
			{
				_defaultConverterForTypes = defaultConverterForTypes;
			}

			protected override JsonConverter ResolveContractConverter(Type objectType)
			{
				// Types other than T keep whatever converter the base resolver finds for them.
				if (_defaultConverterForTypes.Contains(objectType))
					return null;

				return base.ResolveContractConverter(objectType);
			}
		}
	}
}
