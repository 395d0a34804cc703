/*
 * Holds the example request and response bodies for one operation, matched by its OperationId, and
 * turns them into raw text for the OpenAPI document. A JSON literal for a Value example is built
 * by hand: null gives "null", true gives "true", the string abc gives "abc" in quotes, and any
 * other value gives its ToString.
 */
using Newtonsoft.Json;

namespace Cyleno.Reporter.WebApiService.Filters.OpenApiExamples;

using System;

public class OperationExamples
{
    public string OperationId { get; set; } = null!;

    public object? RequestBodyExample { get; set; }

    public OperationExampleType? RequestBodyExampleType { get; set; }

    public object? ResponseExample { get; set; }

    public OperationExampleType? ResponseExampleType { get; set; }

    public bool TryGetRequestBodyExample(out string? example) => TryGetExample(RequestBodyExample, RequestBodyExampleType, out example);

    public bool TryGetResponseBodyExample(out string? example) => TryGetExample(ResponseExample, ResponseExampleType, out example);

    /// <summary>
    /// Objects and arrays become their indented JSON text, values their JSON literal; an example
    /// without a type gives none.
    /// </summary>
    private static bool TryGetExample(object? value, OperationExampleType? type, out string? example)
    {
        example = type switch
        {
            OperationExampleType.Object or OperationExampleType.Array => JsonConvert.SerializeObject(value, Formatting.Indented),
            OperationExampleType.Value => (string?)TransformValueExample(value is Newtonsoft.Json.Linq.JValue token ? token.Value : value),
            _ => null
        };
        return example is not null;
    }

    private static object? TransformValueExample(object? example)
    {
        object result;
        switch (example)
        {
            case null:
                result = "null";
                break;
            case bool booleanExample:
                result = booleanExample.ToString().ToLowerInvariant();
                break;
            case string stringExample:
                result = "\"" + stringExample + "\"";
                break;
            default:
                result = example.ToString();
                break;
        }
        return result;
    }
}
