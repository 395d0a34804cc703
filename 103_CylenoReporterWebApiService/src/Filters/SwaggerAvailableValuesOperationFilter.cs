/*
 * Sets the enum list of form-body schema properties from the SwaggerAvailableValues attribute on
 * the matching model property. Only the first [FromForm] parameter of the action is examined. Each
 * attributed property is matched to a schema property by its BindProperty name, or else its CLR
 * name, ignoring case, in every content type of the request body.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.OpenApi.Any;
using Swashbuckle.AspNetCore.SwaggerGen;
using System;
using System.Linq;
using System.Reflection;

namespace Cyleno.Reporter.WebApiService.Filters;

public class SwaggerAvailableValuesOperationFilter : IOperationFilter
{
    public void Apply(Microsoft.OpenApi.Models.OpenApiOperation operation, OperationFilterContext context)
    {
        var contextParam = context.MethodInfo
            .GetParameters()
            .FirstOrDefault(p => p.IsDefined(typeof(FromFormAttribute), true));

        if (contextParam is null)
        {
            return;
        }

        var properties = contextParam.ParameterType.GetProperties();
        foreach (var propInfo in properties)
        {
            var availableValuesAttr = propInfo.GetCustomAttributes(
                    typeof(SwaggerAvailableValuesAttribute), true)
                .Cast<SwaggerAvailableValuesAttribute>()
                .FirstOrDefault();

            var bindPropertyAttr = propInfo.GetCustomAttributes(
                    typeof(BindPropertyAttribute), true)
                .Cast<BindPropertyAttribute>()
                .FirstOrDefault();

            if (availableValuesAttr is null)
            {
                continue;
            }

            // A BindProperty name takes precedence because that is the field name the form schema
            // exposes.
            var propName = bindPropertyAttr?.Name ?? propInfo.Name;

            foreach (var content in operation.RequestBody.Content)
            {
                if (content.Value.Schema?.Properties is null)
                {
                    continue;
                }

                foreach (var property in content.Value.Schema?.Properties)
                {
                    if (property.Key.Equals(propName, StringComparison.OrdinalIgnoreCase))
                    {
                        // Any enum already on the schema property is replaced by the attribute's
                        // list, each entry as an OpenApiString.
                        property.Value.Enum = availableValuesAttr.List.Select(it => new OpenApiString(it)).ToArray();
                    }
                }
            }
        }
    }
}
