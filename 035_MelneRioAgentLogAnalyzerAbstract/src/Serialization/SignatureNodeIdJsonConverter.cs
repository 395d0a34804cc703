/*
 * Maps SignatureNodeId to and from a JSON string that holds its Guid in the hyphenated "D" layout,
 * which Guid.Parse reads back.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Serialization
{
	public class SignatureNodeIdJsonConverter : JsonConverter<SignatureNodeId>
	{
		public override SignatureNodeId ReadJson(JsonReader reader, Type objectType,
			SignatureNodeId existingValue, bool hasExistingValue, JsonSerializer serializer)
		{
			// A null or non-string token becomes an empty string, which Guid.Parse rejects with a
			// FormatException.
			return new SignatureNodeId(Guid.Parse(reader.Value as string ?? ""));
		}

		public override void WriteJson(JsonWriter writer, SignatureNodeId value, JsonSerializer serializer)
		{
			writer.WriteValue(value.Value.ToString("D", CultureInfo.InvariantCulture));
		}
	}
}
