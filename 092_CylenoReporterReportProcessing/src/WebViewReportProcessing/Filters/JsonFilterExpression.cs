/*
 * Models a filter tree that is serialized to JSON with Newtonsoft. Leaf conditions compare one
 * property with a value. Aggregate nodes combine child expressions, leaf or aggregate, under one
 * operation. Enum-typed properties pass through a converter that writes the enum name with its
 * first letter lowercased. The optional tolerance, direction and group fields are left out of the
 * JSON when they are null.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;

namespace Cyleno.Reporter.ReportProcessing.WebViewReportProcessing.Filters;

public class AggregateExpressionModel : IFilterExpression
{
    public AggregateExpressionModel(IFilterExpression[] expressions, Operation operation)
    {
        Items = expressions;
        Operation = operation;
    }

    [JsonProperty("items")]
    public IFilterExpression[] Items { get; set; }

    [JsonProperty("operation")]
    [JsonConverter(typeof(LayoutStringEnumConverter))]
    public Operation Operation { get; set; }
}
    
public class FilterExpressionModel : IFilterExpression
{
    public FilterExpressionModel(string property, FilterValueModel filterValueModel, Operation operation, string groupId)
    {
        Property = property;
        Value = filterValueModel.Value;
        // Collation is always culture-invariant, and no constructor argument can change it.
        Collation = Collation.CultureInvariant;
        Operation = operation;
        // Tolerance and direction are copied from the value model, so a value built without them
        // serializes with no tolerance fields at all.
        Tolerance = filterValueModel.Tolerance;
        ToleranceDirection = filterValueModel.Direction;
        GroupId = groupId;
    }

    [JsonProperty("property")]
    public string Property { get; set; }

    [JsonProperty("value")]
    public object Value { get; set; }

    [JsonProperty("collation")]
    [JsonConverter(typeof(LayoutStringEnumConverter))]
    public Collation Collation { get; set; }

    [JsonProperty("operation")]
    [JsonConverter(typeof(LayoutStringEnumConverter))]
    public Operation Operation { get; set; }

    [JsonProperty("tolerance", NullValueHandling = NullValueHandling.Ignore)]
    public double? Tolerance { get; set; }

    [JsonProperty("toleranceDirection", NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(LayoutStringEnumConverter))]
    public ToleranceDirection? ToleranceDirection { get; set; }

    [JsonProperty("groupId", NullValueHandling = NullValueHandling.Ignore)]
    public string GroupId { get; set; }
}

/// <summary>
/// Holds a filter value together with an optional tolerance and direction, which the leaf
/// constructor unpacks into its own properties.
/// </summary>
public readonly record struct FilterValueModel (object Value, double? Tolerance = null, ToleranceDirection? Direction = null);

public class LayoutStringEnumConverter : StringEnumConverter
{
    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        if (value is Enum enumValue)
        {
            var str = enumValue.ToString();
            // Only the first character is lowercased; for example, CultureInvariant becomes
            // cultureInvariant. Values that are not enums fall through to the base converter.
            var camelCaseStr = new string(str[1..].Prepend(char.ToLowerInvariant(str[0])).ToArray());
            writer.WriteValue(camelCaseStr);
        }
        else
        {
            base.WriteJson(writer, value, serializer);
        }
    }
}
