/*
 * Maps an exception to the error result sent to the client by its type. Unauthorised, maintenance,
 * not-found, database and sort-and-find failures get their own results. Timeouts and every other
 * exception become an internal server error carrying the exception message.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using Cyleno.Reporter.CachingService.Common.Models.Exceptions;
using Cyleno.Reporter.CachingService.WebApi.Framework.Common.AspNetCore.ControllerExtension;
using Cyleno.Reporter.CachingService.WebApi.Framework.Common.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Exceptions;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    internal static class ErrorObjectResultFactory
    {
        /// <summary>
        /// Arms are tried top to bottom, so a subtype of a listed exception takes the first arm it
        /// matches.
        /// </summary>
        public static ObjectResult CreateErrorResult(Exception exception) =>
            exception switch
            {
                UnauthorizedAccessException _ => ErrorObjectResult.Unauthorized(exception.Message),
                TimeoutException _ => ErrorObjectResult.InternalServerErrorObjectResult(exception.Message),
                MaintenanceException m => ErrorObjectResult.Maintenance(m.Message, m.MaintenanceState),
                ResourceNotFoundException _ => ErrorObjectResult.NotFound(exception.Message),
                DatabaseException d => ErrorObjectResult.DatabaseError(d),
                SortAndFindException s => ErrorObjectResult.SortAndFindQuery(s),
                _ => ErrorObjectResult.InternalServerErrorObjectResult(exception.Message),
            };
    }
}
