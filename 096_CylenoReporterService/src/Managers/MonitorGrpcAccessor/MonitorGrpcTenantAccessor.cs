/*
 * Wraps the monitor authentication service for tenant credential and permission calls over gRPC.
 * Each method opens a logging operation, builds its request and sends it through the base class's
 * CallWithTokenAsync. Two methods pass an explicit access token, while the others use the form of
 * the call without one.
 */
using System;
using System.Collections.Immutable;
using System.Threading;
using System.Threading.Tasks;

using Google.Protobuf.WellKnownTypes;

using MelneRio.Proto.Monitor;
using Cyleno.Reporter.Shared.Infos.Credentials;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;

public class MonitorGrpcTenantAccessor(ICurrentRequestContext currentRequestContext, ICertProviderService certProviderService, One.TokenProvider.IAccessTokenProvider tokenProvider)
   : BaseMonitorGrpcAccessor(currentRequestContext, certProviderService, tokenProvider), IMonitorTenantAccessor
{
   /// <summary>
   /// Constructed fresh on each access over the shared channel.
   /// </summary>
   private MonitorAuthService.MonitorAuthServiceClient AuthServiceClient => new(GrpcChannelInst);

   public async Task<LocalCredentialsInfo> SetLocalCredentials(string username, string password)
   {
      using (Logger.Operation())
      {
         var request = new MelneRio.Proto.Monitor.SetTenantCredentialsRequest { UserName = username, Password = password };
         var response = await CallWithTokenAsync(async () => await AuthServiceClient.SetTenantCredentialsAsync(request));
         // A null response yields a null Sid and NeedSync false instead of throwing.
         return new LocalCredentialsInfo { Sid = response?.Sid, NeedSync = response?.NeedSync ?? false };
      }
   }

   public async Task WaitNextSyncUserPermissions(string accessToken)
   {
      using (Logger.Operation())
      {
         // Passes the caller's access token as a second argument, rather than using the
         // one-argument form that SetLocalCredentials and FreeTenantCredentials use.
         await CallWithTokenAsync(async () => await AuthServiceClient.WaitForPermissionsUpdatedAsync(new Empty()), accessToken);
      }
   }

   public async Task FillAccessTables(string accessToken)
   {
      using (Logger.Operation())
      {
         // Also passes the caller's token and sends an empty message. The response is discarded.
         await CallWithTokenAsync(async () => await AuthServiceClient.FillAccessTableAsync(new Empty()), accessToken);
      }
   }

   public async Task FreeTenantCredentials()
   {
      using (Logger.Operation())
      {
         await CallWithTokenAsync(async () => await AuthServiceClient.FreeTenantCredentialsAsync(new Empty()));
      }
   }
}
