/*
 * Sets each controller action's OpenAPI operationId to ControllerName_ActionName, for example
 * Reports_Get. Non-controller actions and those with an empty name keep the default id.
 */
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Cyleno.Reporter.WebApiService.OperationFilters;

public class SwashbuckleOperationFilter : IOperationFilter
{
    public void Apply(OpenApiOperation operation, OperationFilterContext context)
    {
        if (context.ApiDescription.ActionDescriptor is ControllerActionDescriptor controllerActionDescriptor)
        {
            var controllerName = controllerActionDescriptor.ControllerName;
            var actionName = controllerActionDescriptor.ActionName;

            // Returning here avoids malformed ids such as _Get or Reports_.
            if (string.IsNullOrEmpty(controllerName) || string.IsNullOrEmpty(actionName))
            {
                return;
            }

            operation.OperationId = controllerName + "_" + actionName;
        }
    }
}
