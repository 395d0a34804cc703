using Cyleno.Reporter.CachingService.WebApi.Framework.Models;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// A response of an implementation that the controller sends as is: a status code, and for the
   /// derived kinds a body.
   /// </summary>
   public class CylenoActionResult
   {
      public CylenoActionResult(int statusCode)
         : this(statusCode, ECylenoActionResultType.Status)
      {
      }

      protected CylenoActionResult(int statusCode, ECylenoActionResultType actionType)
      {
         StatusCode = statusCode;
         ActionType = actionType;
      }

      public int StatusCode { get; }
      public ECylenoActionResultType ActionType { get; }
   }

   public class CylenoErrorResult : CylenoActionResult
   {
      public CylenoErrorResult(int statusCode, Error error)
         : base(statusCode, ECylenoActionResultType.Error)
      {
         Error = error;
      }

      public Error Error { get; }
   }

   public class CylenoObjectResult : CylenoActionResult
   {
      public CylenoObjectResult(int statusCode, object customResponse)
         : this(statusCode, customResponse, ECylenoActionResultType.Object)
      {
      }

      public CylenoObjectResult(int statusCode, object customResponse, ECylenoActionResultType actionType)
         : base(statusCode, actionType)
      {
         CustomResponse = customResponse;
      }

      public object CustomResponse { get; }
   }

   /// <summary>
   /// An object response whose body type the controller checks before mapping it to its version.
   /// </summary>
   public class CylenoObjectResult<T> : CylenoObjectResult
   {
      public CylenoObjectResult(int statusCode, T customResponse, ECylenoActionResultType actionType = ECylenoActionResultType.Object)
         : base(statusCode, customResponse, actionType)
      {
      }

      public new T CustomResponse => (T)base.CustomResponse;
   }

   /// <summary>
   /// What an implementation method returns: either the plain value, which the controller sends
   /// with the default success status, or a custom response.
   /// </summary>
   public class CylenoActionResult<T>
   {
      public CylenoActionResult(T value)
      {
         Value = value;
      }

      public CylenoActionResult(CylenoActionResult customResponse)
      {
         CustomResponse = customResponse;
      }

      public T Value { get; }
      public CylenoActionResult CustomResponse { get; }
      public bool HasCustomResponse => CustomResponse != null;

      public static implicit operator CylenoActionResult<T>(T value) => new CylenoActionResult<T>(value);

      /// <summary>
      /// An object response whose body is a T is typed here, so the controller finds it as
      /// CylenoObjectResult&lt;T&gt;.
      /// </summary>
      public static implicit operator CylenoActionResult<T>(CylenoActionResult result) =>
         new CylenoActionResult<T>(result is CylenoObjectResult objectResult && result is not CylenoObjectResult<T> && objectResult.CustomResponse is T body
            ? new CylenoObjectResult<T>(objectResult.StatusCode, body, objectResult.ActionType)
            : result);
   }
}
