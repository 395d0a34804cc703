/*
 * Removes the api-version parameter from every generated OpenAPI operation so that it does not
 * appear in the Swagger documentation.
 */
using System.Linq;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Cyleno.Reporter.WebApiService.OperationFilters;

public class SwaggerHideOperationFilter : IOperationFilter
{
    public void Apply(OpenApiOperation operation, OperationFilterContext context)
    {
        HideApiVersionParameters(operation);
    }

    private static void HideApiVersionParameters(OpenApiOperation operation)
    {
        // SingleOrDefault throws if two parameters share that name.
        var apiVersionParameters = operation.Parameters.SingleOrDefault(p => p.Name == "api-version");
        if (apiVersionParameters != null)
        {
            operation.Parameters.Remove(apiVersionParameters);
        }
    }
}
