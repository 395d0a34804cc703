/*
 * Reads and writes aggregate filter JSON by hand so that nested trees come back as concrete node
 * types. ReadFilterExpression walks one object's properties and recurses through ReadItems for
 * each element of an items array. An object with items becomes an aggregate, and one without
 * becomes a PredicateExpression. WriteJson emits Operation as the enum name and serializes Items
 * separately.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;

namespace Cyleno.Reporter.SortAndFind.Abstractions.JsonConverters
{
    public class AggregateFilterExpressionConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var expression = (AggregateFilterExpression)value;

            if (expression == null)
            {
                writer.WriteNull();
            }
            else
            {
                writer.WriteStartObject();
                writer.WritePropertyName("Operation");
                writer.WriteValue(Enum.GetName(typeof(Enums.Operation), expression.Operation));
                writer.WritePropertyName("Items");

                // Items is serialized through JsonConvert.SerializeObject and written raw, so
                // nested aggregates reach this converter again through their type attribute; null
                // Items is written as JSON null.
                if (expression.Items != null)
                {
                    writer.WriteRawValue(JsonConvert.SerializeObject(expression.Items));
                }
                else
                {
                    writer.WriteNull();
                }

                writer.WriteEndObject();
            }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType != JsonToken.StartObject)
            {
                throw new JsonException();
            }

            return ReadFilterExpression(reader, serializer);
        }

        private FilterExpression ReadFilterExpression(JsonReader reader, JsonSerializer serializer)
        {
            var operation = Enums.Operation.None;

            string propertyName = null;
            object propertyValue = null;
            double tolerance = 0;
            var toleranceDirection = Enums.ToleranceDirection.Midpoint;
            var collation = Enums.Collation.Ordinal;
            List<FilterExpression> items = null;

            // Checked again here because ReadItems calls this for every array element; a
            // non-object element throws.
            if (reader.TokenType != JsonToken.StartObject)
            {
                throw new JsonException();
            }

            reader.Read();

            // Each case leaves the reader on the last token of its value, so the Read after the
            // switch lands on the next property name or on the closing brace. Names are matched
            // case-insensitively, and unknown properties are skipped whole.
            while (reader.TokenType != JsonToken.EndObject)
            {
                if (reader.TokenType != JsonToken.PropertyName)
                {
                    throw new JsonException();
                }

                switch ((reader.Value as string ?? string.Empty).ToLowerInvariant())
                {
                    case "operation":
                        // An unparsable or null operation name leaves operation at the enum's
                        // default value instead of throwing.
                        Enum.TryParse(reader.ReadAsString(), true, out operation);
                        break;
                    case "property":
                        propertyName = reader.ReadAsString();
                        break;
                    case "collation":
                        reader.Read();
                        collation = serializer.Deserialize<Enums.Collation>(reader);
                        break;
                    case "value":
                        reader.Read();
                        propertyValue = serializer.Deserialize(reader);
                        break;
                    case "tolerance":
                        reader.Read();
                        tolerance = serializer.Deserialize<double>(reader);
                        break;
                    case "tolerancedirection":
                        reader.Read();
                        toleranceDirection = serializer.Deserialize<Enums.ToleranceDirection>(reader);
                        break;
                    case "items":
                        items = ReadItems(reader, serializer);
                        break;
                    default:
                        reader.Skip();
                        break;
                }

                reader.Read();
            }

            // Without an items property the object is a leaf predicate, and absent fields keep the
            // defaults set above. An items array that ends up empty yields null, which ReadItems
            // drops from its parent. Example: And with items [Or with items [], a predicate on x]
            // reads as an And holding only the predicate.
            if (items == null)
            {
                return new PredicateExpression
                {
                    Value = propertyValue,
                    Collation = collation,
                    Operation = operation,
                    Property = propertyName,
                    Tolerance = tolerance,
                    ToleranceDirection = toleranceDirection
                };
            }
            if (items.Count == 0)
            {
                return null;
            }

            return new AggregateFilterExpression
            {
                Operation = operation,
                Items = items,
            };
        }

        private List<FilterExpression> ReadItems(JsonReader reader, JsonSerializer serializer)
        {
            // Moves from the property name onto its value, which must be an array; null or any
            // other token throws.
            reader.Read();
            if (reader.TokenType != JsonToken.StartArray)
            {
                throw new JsonException();
            }

            var itemsList = new List<FilterExpression>();
            while (reader.Read())
            {
                // Returning on EndArray leaves the reader there for the caller's Read to move
                // past.
                if (reader.TokenType == JsonToken.EndArray)
                {
                    return itemsList;
                }

                var item = ReadFilterExpression(reader, serializer);
                if (item != null)
                {
                    itemsList.Add(item);
                }
            }

            return itemsList;
        }

        /// <summary>
        /// Matches only the base FilterExpression type, so registering this converter in a
        /// serializer affects properties of that type; the attribute on AggregateFilterExpression
        /// applies it regardless.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(FilterExpression);
        }
    }
}
