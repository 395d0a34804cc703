/*
 * Makes System.Version appear in the schema as a plain string with its properties cleared. Schemas
 * that have no properties are returned untouched.
 */
namespace Cyleno.Reporter.WebApiService.Filters;

using System;
using Microsoft.OpenApi.Models;
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.SwaggerGen;

public class SwaggerSchemaVersionFilter : ISchemaFilter
{
    public void Apply(OpenApiSchema schema, SchemaFilterContext context)
    {
        if (schema?.Properties == null)
        {
            return;
        }

        if (context.Type == typeof(Version))
        {
            schema.Type = "string";
            schema.Properties.Clear();
        }
    }
}
