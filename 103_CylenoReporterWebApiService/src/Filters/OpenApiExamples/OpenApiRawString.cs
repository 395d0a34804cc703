using Microsoft.OpenApi.Any;

namespace Cyleno.Reporter.WebApiService.Filters.OpenApiExamples;

/// <summary>
/// An example value written into the document as the JSON text it holds, not as a quoted string.
/// </summary>
public class OpenApiRawString : OpenApiString
{
    public OpenApiRawString(string value)
        : base(value, false, true)
    {
    }
}
