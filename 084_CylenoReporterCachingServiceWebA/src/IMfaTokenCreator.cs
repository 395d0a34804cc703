namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public interface IMfaTokenCreator
   {
      /// <summary>
      /// Generate token to send to user for confirming session creation.
      /// </summary>
      string CreateToken(string username);
   }
}
