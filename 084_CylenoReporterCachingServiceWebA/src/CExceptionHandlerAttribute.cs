/*
 * Turns an exception thrown while MVC processes an action into an ObjectResult that carries an
 * Error body and an HTTP status. The status is chosen from the exception type's simple name.
 * Assigning context.Result marks the exception as handled, so the client gets this response
 * instead of the unhandled error.
 */
using System;
using System.Net;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
  public class CExceptionHandlerAttribute : ExceptionFilterAttribute
  {
    public override void OnException( ExceptionContext context )
    {
      HttpStatusCode statusCode = GeStatusCode( context.Exception.GetType() );
      var error = new Models.Error( statusCode.ToErrorCode()
                                   , context.Exception.Message
                                   , null
                                   , null );
      context.Result = new ObjectResult(error)
                       {
                         StatusCode = (int)statusCode
                       };
                             
      base.OnException( context );
    }

    /// <summary>
    /// Matching uses only Type.Name, so the namespace is ignored. Names missing from the enum, such
    /// as ArgumentException, give 500. NotSupportedException and InvalidOperationException are
    /// listed but have no case, so they reach the default and also give 500.
    /// </summary>
    private HttpStatusCode GeStatusCode( Type exceptionType )
    {
      if ( Enum.TryParse( exceptionType.Name,
                          out Exceptions typedException ) )
      {
        switch ( typedException )
        {
          case Exceptions.UnauthorizedAccessException:
            return HttpStatusCode.Unauthorized;

          case Exceptions.NotImplementedException:
            return HttpStatusCode.NotImplemented;

          case Exceptions.AuthenticationException:
            return HttpStatusCode.Unauthorized;

          default:
            return HttpStatusCode.InternalServerError;
        }
      }

      return HttpStatusCode.InternalServerError;
    }

    public enum Exceptions
    {
      UnauthorizedAccessException,
      AuthenticationException,
      NotImplementedException,
      NotSupportedException,
      InvalidOperationException
    }
  }
}
