/*
 * Stops an action whose bound model is invalid and answers 400 with an Error of code
 * UnexpectedContent. Each model error contributes its message, else its exception's message, else
 * an empty string, and these are joined by newlines.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using System.Linq;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class ValidateModelStateAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext context)
        {
            if (!context.ModelState.IsValid)
            {
                var validationErrors = context.ModelState.Values.Where(v => v.Errors.Count > 0)
                    .SelectMany(v => v.Errors)
                    .Select(v => !string.IsNullOrEmpty(v.ErrorMessage) ? v.ErrorMessage : v.Exception != null ? v.Exception.Message : string.Empty).ToList();

                var error = new Models.Error(Models.Error.ErrorCodeEnum.UnexpectedContent, string.Join('\n', validationErrors), null, null);

                context.Result = new BadRequestObjectResult(error);
            }
        }
    }
}
