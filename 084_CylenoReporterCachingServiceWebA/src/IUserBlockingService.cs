using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// Counts failed logins per identity and per client address and refuses logins while a limit is
   /// reached.
   /// </summary>
   public interface IUserBlockingService
   {
      Task ProceedToLogin(string userName, string address);
      Task SuccessfulLoginAsync(string userName, string address);
      Task FailedLoginAsync(string userName, string address);
   }
}
