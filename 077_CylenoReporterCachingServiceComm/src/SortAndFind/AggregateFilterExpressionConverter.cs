/*
 * Reads filter expressions from JSON with Newtonsoft and builds a tree of
 * AggregateFilterExpression and PredicateExpression nodes. ReadJson checks for an object and hands
 * off to ReadFilterExpression, which walks the properties and recurses through ReadItems for each
 * element of an items array. The same reader is shared by all of them, so each method must leave
 * it on the last token it consumed.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind
{
	/// <summary>
	/// Aggregate filter expression converter
	/// </summary>
	public class AggregateFilterExpressionConverter : JsonConverter
	{
		/// <inherit-doc />
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			throw new NotImplementedException();
		}

		/// <inherit-doc />
		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType != JsonToken.StartObject)
				throw new JsonException();

			return ReadFilterExpression(reader, serializer);
		}

		private FilterExpression ReadFilterExpression(JsonReader reader, JsonSerializer serializer)
		{
			string operation = null;
			string property = null;
			object value = null;
			var collation = Collation.Ordinal;
			IEnumerable<FilterExpression> items = null;

			if (reader.TokenType != JsonToken.StartObject)
				throw new JsonException();

			reader.Read();
			while (reader.TokenType != JsonToken.EndObject)
			{
				if (reader.TokenType != JsonToken.PropertyName)
					throw new JsonException();

				// Property names match case-insensitively; a null name becomes empty and goes to
				// the default branch, which skips its value.
				var propertyName = reader.Value as string ?? string.Empty;

				switch (propertyName.ToLowerInvariant())
				{
					case "operation":
						operation = reader.ReadAsString();
						break;
					case "property":
						property = reader.ReadAsString();
						break;
					case "collation":
						reader.Read();// Collation
						collation = serializer.Deserialize<Collation>(reader);
						break;
					case "value":
						reader.Read(); // Value
						value = serializer.Deserialize(reader);
						break;
					case "items":
						items = ReadItems(reader, serializer);
						break;
					default:
						reader.Skip();
						break;
				}

				// Moves past the value just consumed onto the next property name or the closing
				// brace.
				reader.Read();
			}

			// Any items key, even an empty array, yields an aggregate, and property, value and
			// collation are then dropped. For example,
			// {"operation":"and","items":[{"property":"Name","value":"x"}]} gives one aggregate
			// holding one predicate with Ordinal collation.
			return items != null
				? new AggregateFilterExpression { Operation = operation, Items = items }
				: new PredicateExpression { Value = value, Collation = collation, Operation = operation, Property = property } as FilterExpression;
		}

		private IEnumerable<FilterExpression> ReadItems(JsonReader reader, JsonSerializer serializer)
		{
			reader.Read(); // Items
			if (reader.TokenType != JsonToken.StartArray)
				throw new JsonException();

			var result = new List<FilterExpression>();

			// Each element is read from its start token to its end object; the loop returns at the
			// closing bracket and leaves the reader there for the caller's next Read.
			while (reader.Read())
			{
				if (reader.TokenType == JsonToken.EndArray)
					return result;

				result.Add(ReadFilterExpression(reader, serializer));
			}

			return result;
		}

		/// <inherit-doc />
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(FilterExpression);
		}
	}
}
