using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.CachingService.Common.Models.Exceptions;
using Cyleno.Reporter.CachingService.Common.Models.Maintenance;
using Cyleno.Reporter.CachingService.WebApi.Framework.Common.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Exceptions;
using Error = Cyleno.Reporter.CachingService.WebApi.Framework.Models.Error;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Common.AspNetCore.ControllerExtension
{
   /// <summary>
   /// Error responses with an Error body and the status code that fits the failure.
   /// </summary>
   public static class ErrorObjectResult
   {
      public static ObjectResult Unauthorized(string message) =>
         Create(StatusCodes.Status401Unauthorized, Error.ErrorCodeEnum.AccessDenied, message);

      public static ObjectResult NotFound(string message) =>
         Create(StatusCodes.Status404NotFound, Error.ErrorCodeEnum.NotFound, message);

      public static ObjectResult InternalServerErrorObjectResult(string message) =>
         Create(StatusCodes.Status500InternalServerError, Error.ErrorCodeEnum.UnknownError, message);

      /// <summary>
      /// 503 while maintenance runs; the state goes to the client as an additional property.
      /// </summary>
      public static ObjectResult Maintenance(string message, MaintenanceState maintenanceState) =>
         Create(StatusCodes.Status503ServiceUnavailable, Error.ErrorCodeEnum.ServiceUnavailable, message,
            new XmlSerializableDictionary<string, string> { { nameof(MaintenanceState), maintenanceState.ToString() } });

      public static ObjectResult DatabaseError(DatabaseException exception) =>
         Create(StatusCodes.Status500InternalServerError, Error.ErrorCodeEnum.ServiceUnavailable, exception.Message);

      /// <summary>
      /// The query error carries its own HTTP code and UI text; 400 and the exception message
      /// stand in where they are missing.
      /// </summary>
      public static ObjectResult SortAndFindQuery(SortAndFindException exception) =>
         Create(exception.HttpCode ?? StatusCodes.Status400BadRequest, Error.ErrorCodeEnum.UnexpectedContent,
            exception.TextForUi ?? exception.Message);

      private static ObjectResult Create(int statusCode, Error.ErrorCodeEnum errorCode, string message,
         XmlSerializableDictionary<string, string> additionalProperties = null)
      {
         return new ObjectResult(new Error(errorCode, message, null, additionalProperties)) { StatusCode = statusCode };
      }
   }
}
