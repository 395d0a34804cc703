/*
 * Runs a named script on the monitor service under a stored credential over gRPC, sending optional
 * arguments and a working directory. The call goes through the base accessor's channel and token
 * handling.
 */
using System;
using System.Threading.Tasks;

using MelneRio.Proto.Monitor;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;

public class MonitorGrpcShellAccessor(ICurrentRequestContext currentRequestContext, ICertProviderService certProviderService, One.TokenProvider.IAccessTokenProvider tokenProvider)
   : BaseMonitorGrpcAccessor(currentRequestContext, certProviderService, tokenProvider), IMonitorShellAccessor
{
   /// <summary>
   /// A new client is created on each access, wrapping the shared channel from the base class.
   /// </summary>
   private ShellService.ShellServiceClient MonitorShellServiceClient => new(GrpcChannelInst);

   public async Task Execute(int credentialId, string scriptName, string scriptArguments, string directory)
   {
      using (Logger.Operation())
      {
         var request = new ShellExecuteRequest { CredentialId = credentialId, File = scriptName };

         // Null or empty arguments and directory leave those request fields at their defaults
         // rather than setting them.
         if (!string.IsNullOrEmpty(scriptArguments))
         {
            request.Parameters = scriptArguments;
         }

         if (!string.IsNullOrEmpty(directory))
         {
            request.Directory = directory;
         }

         await CallWithTokenAsync(async () => await MonitorShellServiceClient.ExecuteAsync(request));
      }
   }
}
