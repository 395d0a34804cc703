/*
 * Before an action runs, records a model error for the first required parameter that has no bound
 * argument, then turns any invalid model state into a 400 error response.
 */
namespace Cyleno.Reporter.WebApiService.Filters;

using Extensions;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Filters;

public class ValidateModelFilterAttribute : ActionFilterAttribute
{
    public override void OnActionExecuting(ActionExecutingContext context)
    {
        var parameters = context.ActionDescriptor.Parameters;

        foreach (var parameter in parameters)
        {
            // Parameters that are not controller parameter descriptors yield null here, and null
            // is not equal to false, so they are never flagged.
            if (!context.ActionArguments.ContainsKey(parameter.Name)
                && (parameter as Microsoft.AspNetCore.Mvc.Controllers.ControllerParameterDescriptor)?.ParameterInfo?.IsOptional == false)
            {
                context.ModelState.AddModelError(parameter.Name, "Parameter is missing");
                break;
            }
        }

        // Binding errors added before this filter also make the state invalid, so they lead to the
        // same 400 response.
        if (!context.ModelState.IsValid)
        {
            context.CreateErrorResponse(StatusCodes.Status400BadRequest, context.ModelState);
        }
    }
}
