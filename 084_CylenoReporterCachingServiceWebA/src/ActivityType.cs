namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// Kind of login activity written to the log by UserBlockingService.
   /// </summary>
   public enum ActivityType
   {
      SuccessfulLogin,
      FailedLogin
   }
}
