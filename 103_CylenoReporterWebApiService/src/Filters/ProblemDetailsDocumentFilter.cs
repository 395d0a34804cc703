/*
 * Adds an error body description to the generated OpenAPI document. It registers a ProblemDetails
 * schema with the five standard nullable fields and open extra properties, then walks every
 * response of every operation and points those without JSON content, other than ones described
 * "Success" or "No Content", at that schema by reference.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Cyleno.Reporter.WebApiService.Filters
{
    public class ProblemDetailsDocumentFilter : IDocumentFilter
    {
        public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
        {
            OpenApiSchema schema = new()
            {
                Type = "object",
                Properties = new Dictionary<string, OpenApiSchema>
                {
                    ["type"] = new() { Type = "string", Nullable = true },
                    ["title"] = new() { Type = "string", Nullable = true },
                    ["status"] = new() { Type = "integer", Format = "int32", Nullable = true },
                    ["detail"] = new() { Type = "string", Nullable = true },
                    ["instance"] = new() { Type = "string", Nullable = true }
                },
                AdditionalPropertiesAllowed = true,
                AdditionalProperties = new OpenApiSchema()
            };

            // Add throws if a schema named ProblemDetails is already registered.
            swaggerDoc.Components.Schemas.Add("ProblemDetails", schema);

            foreach (var path in swaggerDoc.Paths.Values)
            {
                foreach (var operation in path.Operations)
                {
                    foreach (var response in operation.Value.Responses.Values)
                    {
                        // The description match is exact and case-sensitive, so a 404 described
                        // "Not Found" gets the reference while a 200 described "Success" stays as
                        // is; responses with existing JSON content keep their schema.
                        if (!new[] { "Success", "No Content" }.Contains(response.Description) &&
                            !response.Content.ContainsKey("application/json"))
                        {
                            response.Content.TryAdd("application/json", new OpenApiMediaType());
                            response.Content["application/json"].Schema = new OpenApiSchema
                            {
                                Reference = new OpenApiReference
                                {
                                    Type = ReferenceType.Schema,
                                    Id = "ProblemDetails"
                                }
                            };
                        }
                    }
                }
            }
        }
    }
}
