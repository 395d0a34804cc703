using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Cyleno.Reporter.WebApiService.Filters;

/// <summary>
/// Keeps in the document only the operations of the public API (an action or its controller marked
/// [PublicApi], an action marked [PrivateApi] excepted) and orders the paths by name.
/// </summary>
public class PublicApiDocumentAndOrderingFilter : IDocumentFilter
{
    public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
    {
        foreach (var description in context.ApiDescriptions.Where(d => !IsPublic(d)))
        {
            // Builds the key the document uses, e.g. "api/reports/{id}/?x=1" gives
            // "/api/reports/{id}"; a null relative path gives "/".
            var path = "/" + description.RelativePath?.Split('?')[0].TrimEnd('/');
            if (swaggerDoc.Paths.TryGetValue(path, out var pathItem)
                && Enum.TryParse<OperationType>(description.HttpMethod, true, out var operationType))
            {
                pathItem.Operations.Remove(operationType);
                // A path left with no operations is dropped whole.
                if (pathItem.Operations.Count == 0)
                {
                    swaggerDoc.Paths.Remove(path);
                }
            }
        }

        // ToList is needed because Paths is cleared before it is refilled in order.
        var ordered = swaggerDoc.Paths.OrderBy(p => p.Key, StringComparer.OrdinalIgnoreCase).ToList();
        swaggerDoc.Paths.Clear();
        foreach (var (key, value) in ordered)
        {
            swaggerDoc.Paths.Add(key, value);
        }
    }

    private static bool IsPublic(ApiDescription description)
    {
        // PrivateApi wins over PublicApi, and descriptions of non-controller actions never count
        // as public.
        if (description.ActionDescriptor is not ControllerActionDescriptor action
            || action.MethodInfo.IsDefined(typeof(PrivateApiAttribute), true))
        {
            return false;
        }

        return action.MethodInfo.IsDefined(typeof(PublicApiAttribute), true)
               || action.ControllerTypeInfo.IsDefined(typeof(PublicApiAttribute), true);
    }
}
