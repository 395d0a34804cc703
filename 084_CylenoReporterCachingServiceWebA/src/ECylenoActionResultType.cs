namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// What a custom response of an implementation carries. The controllers of different API
   /// versions name the object kind Object, ObjectResult or SuccessObject; all three are one value.
   /// </summary>
   public enum ECylenoActionResultType
   {
      Status,
      Error,
      Object,
      ObjectResult = Object,
      SuccessObject = Object,
      CustomRawResponse
   }
}
