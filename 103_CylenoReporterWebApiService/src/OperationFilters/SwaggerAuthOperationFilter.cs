/*
 * Adjusts each generated OpenAPI operation in two independent steps. For actions taking a
 * TokenRequest, it marks the password property of the request body as a password-formatted string.
 * For actions with an authorize filter and no allow-anonymous filter, it documents 401 and 403
 * responses and a Bearer security requirement.
 */
using Microsoft.AspNetCore.Mvc.Authorization;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using System.Collections.Generic;
using System.Linq;
using Cyleno.Reporter.WebApiService.Models;

namespace Cyleno.Reporter.WebApiService.OperationFilters;

public class SwaggerAuthOperationFilter : IOperationFilter
{
    public void Apply(OpenApiOperation operation, OperationFilterContext context)
    {
        var filters = context.ApiDescription.ActionDescriptor.FilterDescriptors;

        // Both checks read the action's full filter descriptor list, so an allow-anonymous filter
        // anywhere in it suppresses the security documentation.
        var hasAuthorizeAttribute = filters.Select(filterInfo => filterInfo.Filter).Any(filter => filter is AuthorizeFilter);
        var hasAllowAnonymousAttribute = filters.Select(filterInfo => filterInfo.Filter).Any(filter => filter is IAllowAnonymousFilter);

        // alter password request body schema type to particular 'string + password'
        if (context.ApiDescription.ActionDescriptor.Parameters.Any(p => p.ParameterType == typeof(TokenRequest)))
        {
            // Only the first content type's schema is changed; a missing request body leaves
            // schema null and skips the rewrite.
            var schema = operation.RequestBody?.Content.FirstOrDefault().Value?.Schema;
            if (schema?.Properties != null)
            {
                // Matching ignores case, so a key such as Password is found and its original
                // spelling is reused as the key.
                var passwordPropertyName = schema.Properties.FirstOrDefault(p
                    => string.Equals(p.Key, "password", System.StringComparison.OrdinalIgnoreCase))
                    .Key;

                if (passwordPropertyName != null)
                {
                    // The whole property schema is replaced, so any other details it carried are
                    // dropped.
                    schema.Properties[passwordPropertyName] = new OpenApiSchema
                    {
                        Type = "string",
                        Format = "password",
                    };
                }
            }
        }

        if (hasAuthorizeAttribute && !hasAllowAnonymousAttribute)
        {
            operation.Parameters ??= new List<OpenApiParameter>();
            // Dictionary Add throws if a 401 or 403 response is already present on this operation.
            operation.Responses.Add("401", new OpenApiResponse { Description = "Unauthorized" });
            operation.Responses.Add("403", new OpenApiResponse { Description = "Forbidden" });
            operation.Security = new List<OpenApiSecurityRequirement>
            {
                new OpenApiSecurityRequirement {
                    {
                        new OpenApiSecurityScheme {
                            // The Reference Id links this requirement to a security scheme named
                            // Bearer in the document's components.
                            Type = SecuritySchemeType.ApiKey,
                            Scheme = "Bearer",
                            Reference = new OpenApiReference { Type = ReferenceType.SecurityScheme, Id = "Bearer" }
                        },
                        new List<string>()
                    }
                }
            };
        }
    }
}
