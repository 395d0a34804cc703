/*
 * Sends virtual-machine power, rename and delete commands to the monitor service over gRPC. Power
 * commands identify a machine by numeric id, while rename and delete identify it by a host and
 * moref pair. Every call goes through the base class's CallWithTokenAsync and, unlike the shell
 * and tenant accessors, opens no logging operation.
 */
using System;
using System.Threading.Tasks;

using Google.Protobuf.WellKnownTypes;

using MelneRio.Proto.Monitor;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;

public class MonitorGrpcVmAccessor(ICurrentRequestContext currentRequestContext, ICertProviderService certProviderService, One.TokenProvider.IAccessTokenProvider tokenProvider)
   : BaseMonitorGrpcAccessor(currentRequestContext, certProviderService, tokenProvider), IMonitorVmAccessorManager
{
   /// <summary>
   /// Built anew on every access over the base class's shared channel, so each call uses a fresh
   /// client.
   /// </summary>
   private MonitorVirtualMachineService.MonitorVirtualMachineServiceClient MonitorVirtualMachineServiceClient => new(GrpcChannelInst);

   /// <summary>
   /// The id is wrapped in an EntityId message, and the awaited response is discarded.
   /// </summary>
   public async Task VmPowerOnAsync(long id)
   {
      await CallWithTokenAsync(async () => await MonitorVirtualMachineServiceClient.PowerOnAsync(new EntityId() { Id = id }));
   }

   public async Task VmPowerOffAsync(long id)
   {
      await CallWithTokenAsync(async () => await MonitorVirtualMachineServiceClient.PowerOffAsync(new EntityId() { Id = id }));
   }

   public async Task VmSuspendAsync(long id)
   {
      await CallWithTokenAsync(async () => await MonitorVirtualMachineServiceClient.SuspendAsync(new EntityId() { Id = id }));
   }

   public async Task VmShutDownAsync(long id)
   {
      await CallWithTokenAsync(async () => await MonitorVirtualMachineServiceClient.ShutDownAsync(new EntityId() { Id = id }));
   }

   public async Task VmRenameAsync(string host, string moref, string newName)
   {
      // VmId pairs host with moref to identify the machine. The new name is sent as given, with no
      // check for empty.
      var renameRequest = new VmRenameRequest() { VmId = new VmId() { Host = host, Moref = moref }, NewName = newName };
      await CallWithTokenAsync(async () => await MonitorVirtualMachineServiceClient.RenameAsync(renameRequest));
   }

   public async Task VmDeleteAsync(string host, string moref)
   {
      // Uses the same host and moref pair as rename, sent directly as the request message.
      await CallWithTokenAsync(async () => await MonitorVirtualMachineServiceClient.DeleteAsync(new VmId() { Host = host, Moref = moref }));
   }
}
