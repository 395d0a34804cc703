/*
 * Gives API controllers helpers that turn Cyleno result objects into MVC results. Plain results
 * become an ObjectResult carrying their status code, stream results become file or callback
 * downloads, and exceptions become error results through ErrorObjectResultFactory. Each helper
 * picks its output from the runtime type of the result it is given.
 */
using System;
using System.IO;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Formatters;
using Cyleno.Reporter.CachingService.WebApi.Framework.Common.ImplExtension;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public abstract class CCylenoControllerBase : ControllerBase
   {
      /// <summary>
      /// NonAction keeps MVC from exposing these public helpers as routable actions.
      /// </summary>
      [NonAction]
      public ObjectResult ReturnResponse( CylenoActionResult result )
      {
         switch ( result )
         {
            case CylenoErrorResult errorResult:
               return new ObjectResult( errorResult.Error ) { StatusCode = errorResult.StatusCode };

            case CylenoObjectResult objectResult:
               return new ObjectResult( objectResult.CustomResponse ) { StatusCode = objectResult.StatusCode };

            // Any other result type sends no body, only its status code.
            default:
               return new ObjectResult( null ) { StatusCode = result.StatusCode };
         }
      }

      [NonAction]
      public ActionResult FileResponse( CylenoActionResult<Stream> result )
      {
         switch ( result )
         {
            case CylenoFileStreamResult fileResult: 
               return new DownloadStreamResult( fileResult.FileStream, fileResult.ContentType, fileResult.FileDownloadName );

            case CylenoFileCallbackResult callback:
               return new Common.AspNetCore.FileCallbackResult( callback.ContentType, callback.Callback, callback.FileDownloadName );

            // Other stream results write their Value with status 200 and an octet-stream content
            // type, without a download name.
            default:
               return new ObjectResult (result.Value)
                      { 
                         ContentTypes = new MediaTypeCollection { "application/octet-stream" },
                         StatusCode = 200,                      
                      };
         }
      }

      [NonAction]
      protected ObjectResult ServerException( Exception exception )
      {
         return ErrorObjectResultFactory.CreateErrorResult( exception );
      }
   }
}
