/*
 * Marks the x-api-version header parameter, matched case-insensitively, as required in each
 * generated Swagger operation. Operations without method info are left unchanged, and so are
 * operations without that parameter.
 */
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using System;
using System.Reflection;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class VersionHeaderRequiredOperationFilter : IOperationFilter
    {
        public void Apply(OpenApiOperation operation, OperationFilterContext context)
        {
            if (!context.ApiDescription.TryGetMethodInfo(out MethodInfo methodInfo))
            {
                return;
            }

            foreach (var parameter in operation.Parameters)
            {
                if (parameter.In.GetValueOrDefault() == ParameterLocation.Header
                    && parameter.Name.Equals("x-api-version", StringComparison.InvariantCultureIgnoreCase))
                {
                    parameter.Required = true;
                }
            }
        }
    }
}
