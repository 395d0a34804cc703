using Newtonsoft.Json;

namespace Cyleno.Reporter.WebApiService.Filters.OpenApiExamples;

using System;

/// <summary>
/// One entry of the examples resource; the example type fields say whether an example is an object,
/// an array or a single value.
/// </summary>
public class OperationExamples
{
    public string OperationId { get; set; } = null!;

    public object? RequestBodyExample { get; set; }

    public OperationExampleType? RequestBodyExampleType { get; set; }

    public object? ResponseExample { get; set; }

    public OperationExampleType? ResponseExampleType { get; set; }

    /// <summary>
    /// Turns a scalar into JSON literal text: null gives "null", true gives "true", and a string is
    /// wrapped in quotes as it stands.
    /// </summary>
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
                result = (string) example.ToString();
                break;
        }
        return result;
    }
}
