/*
 * Adds request and response examples to operations from a JSON list embedded in the assembly,
 * keyed by OperationId. Documents whose version is "1.0" are left unchanged. Request examples go
 * only on an application/json request body. Response examples go on the first application/json
 * content found among the responses. An Array response example is shaped to fit the referenced
 * schema: it is wrapped with a totalCount when the schema has an array "items" property, and cut
 * down to its first element when that property is not an array.
 */
using Microsoft.OpenApi.Any;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using Cyleno.Reporter.WebApiService.Filters.OpenApiExamples;

namespace Cyleno.Reporter.WebApiService.Filters;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class SwaggerExamplesDocumentFilter : IDocumentFilter
{
    private const string ExamplesResourceName = "openapi:examples.json";

    public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
    {
        if (swaggerDoc.Info.Version == "1.0")
        {
            return;
        }

        PutExamples(swaggerDoc, ReadExamples(ExamplesResourceName));
    }

    private static void PutExamples(OpenApiDocument document, IEnumerable<OperationExamples> examples)
    {
        // ToDictionary throws on a duplicate or null OperationId, so the resource must list each
        // operation once with an id.
        var dictionaryExamples = examples.ToDictionary(
            operationExamples => operationExamples.OperationId,
            operationExamples => operationExamples);

        foreach (var path in document.Paths)
        {
            foreach (var operation in path.Value.Operations)
            {
                var operationModel = operation.Value;

                // Operations without an entry in the resource keep whatever example they already
                // have.
                if (!dictionaryExamples.TryGetValue(operationModel.OperationId, out var operationExamples))
                {
                    continue;
                }

                // handle request
                if (operationModel.RequestBody is not null &&
                    operationModel.RequestBody.Content.TryGetValue("application/json", out var requestMediaType)
                    && requestMediaType is not null
                    && operationExamples.TryGetRequestBodyExample(out var requestExample) && requestExample is not null)
                {
                    requestMediaType.Example = new OpenApiRawString(requestExample);
                }

                // handle response
                var responseMediaType = operationModel.Responses
                    .SelectMany(pair => pair.Value.Content)
                    .FirstOrDefault(pair => pair.Key.Equals("application/json", StringComparison.InvariantCultureIgnoreCase))
                    .Value;

                if (operationExamples.TryGetResponseBodyExample(out var responseExample) &&
                    responseExample is not null &&
                    responseMediaType is not null)
                {
                    if (operationExamples.ResponseExampleType is OperationExampleType.Array)
                    {
                        // The JArray cast relies on Newtonsoft deserializing an untyped object
                        // property into JArray for a JSON array.
                        var array = operationExamples.ResponseExample as JArray;
                        var refId = responseMediaType.Schema.Reference?.Id;
                        // When the response schema is not a reference, or has no "items" property,
                        // no response example is set for an Array entry.
                        if (!string.IsNullOrWhiteSpace(refId) &&
                            document.Components.Schemas.TryGetValue(refId, out var schema) &&
                            schema.Properties.TryGetValue("items", out var arrayProperty))
                        {
                            if (arrayProperty.Type == "array")
                            {
                                // For a three-element example the result is an object with the
                                // three items under "items" and a "totalCount" of 3.
                                var totalCount = array!.Count;
                                responseMediaType.Example = new OpenApiObject
                                {
                                    { "items", new OpenApiRawString(responseExample) },
                                    { "totalCount", new OpenApiInteger(totalCount) }
                                };
                            }
                            else
                            {
                                // The first element stands in for the response; First throws if
                                // the example array is empty.
                                var firstItem = array!.First();
                                responseMediaType.Example = new OpenApiRawString(firstItem.ToString(Formatting.Indented));
                            }
                        }
                    }
                    else if (operationExamples.ResponseExampleType
                        is OperationExampleType.Object
                        or OperationExampleType.Value)
                    {
                        responseMediaType.Example = new OpenApiRawString(responseExample);
                    }
                }
            }
        }
    }

    private IEnumerable<OperationExamples> ReadExamples(string resourceName)
    {
        // The name must equal the logical name of the embedded resource, otherwise no stream is
        // found.
        using var stream = GetType().GetTypeInfo().Assembly.GetManifestResourceStream(resourceName);
        using var streamReader = new StreamReader(stream!);
        using var jsonReader = new JsonTextReader(streamReader);

        var serializer = new JsonSerializer
        {
            Culture = System.Globalization.CultureInfo.InvariantCulture
        };

        return serializer.Deserialize<List<OperationExamples>>(jsonReader)!;
    }
}
