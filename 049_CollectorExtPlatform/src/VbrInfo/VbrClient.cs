/*
 * Queries a backup server through a connector target for external platform instances and for the
 * JWT tokens they issue. GetPlatformInfo builds the platform info for the configured id: it loads
 * the BackupServer record first, then takes the first matching ExternalPlatform. The result is
 * held in a LazyWithRefresh, which GetTokenAsync and PlatformServiceInfo read and TryUpdateAsync
 * replaces. A single cancellation source field links the running lookup to Cancel.
 */
namespace Collector.ExtPlatform.VbrInfo;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Utils;
using MelneRio.Collector.Foundation;
using MelneRio.Collector.Foundation.Connector;
using Cyleno.DM.Requester;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Message;
using Cyleno.StructuredLogging;
using Message = Cyleno.DM.Requester.Message.Message;

public class VbrClient {
   private readonly LazyWithRefresh<Task<PlatformServiceInfo>> _lazyServiceInfo;

   private Serilog.ILogger Log { get; }

   private IConnector Connector { get; }

   private ITarget Target { get; }

   CancellationTokenSource _cancelTokenSource;

   public TimeSpan CancellationTimeout => this.Connector.CancellationTimeout;

   public string Host => this.Connector.Host.Name;

   public string User => this.Connector.User.Name;

   public string PlatformId { get; }

   /// <summary>
   /// Blocks the caller until the lookup finishes; a failed lookup surfaces here as an
   /// AggregateException from Task.Result.
   /// </summary>
   public PlatformServiceInfo PlatformServiceInfo => this._lazyServiceInfo.Value.Result;

   public async Task<PlatformServiceInfo> GetPlatformServiceInfoAsync() => await this._lazyServiceInfo.Value;

   public VbrClient(IConnector connector,
                    string platformId,
                    Serilog.ILogger log)
   {
      this.Connector = connector ?? throw new ArgumentNullException(nameof(connector));
      this.Target = this.Connector.GetTarget(ConnectionTarget.CylenoVbrDis); // search over EP jobs objects

      this.Log = log.ForSourceContext(GetType().Name);
      // Surrounding braces are stripped, so "{abc}" and "abc" select the same instance; a null id
      // stays null and disables the filter.
      this.PlatformId = platformId?.Trim('{','}');

      this._lazyServiceInfo = new(this.GetPlatformInfo, LazyThreadSafetyMode.ExecutionAndPublication, TimeSpan.FromMinutes(30));
   }

   private VbrClient(IConnector connector,
                    Serilog.ILogger log)
      :this(connector, null, log)
   {
   }

   public async Task<bool> TryUpdateAsync() {
      using var logOp = this.Log.Operation(null, null, nameof(TryUpdateAsync));
      try {
         // Any lookup still running through the lazy value is cancelled first. A fresh lookup then
         // runs directly, and its result is stored as an already completed task. Failures are
         // logged and reported as false rather than thrown.
         this.Cancel();
         var platformInfo = await GetPlatformInfo();
         if (platformInfo is null) throw new InvalidOperationException("Failed to update ext platform token");
         this._lazyServiceInfo.SetValue(Task.FromResult(platformInfo));
         return true;
      }
      catch (Exception ex) {
         Log.FunctionError(ex, nameof(TryUpdateAsync));
         return false;
      }
   }

   /// <summary>
   ///   Get all platform infos, main entrypoint
   /// </summary>
   public static ICollection<PlatformServiceInfo> GetAllPlatforms(IConnector connector, Serilog.ILogger log, CancellationToken cancellationToken = default)
   {
      var client = new VbrClient(connector, log);
      // The private constructor leaves the platform id null, so every ExternalPlatform instance is
      // returned. ToBlockingEnumerable blocks the caller until enumeration ends.
      return client.GetManyPlatformsInfo(null, cancellationToken).ToBlockingEnumerable(cancellationToken).ToList(); // we expect a few platform instances on one VBR server
   }

   public async Task<string> GetTokenAsync(CancellationToken cancel) {
      using var logOp = this.Log.Operation(null, null, nameof(GetTokenAsync));
      try {
         var pInfo = await this._lazyServiceInfo.Value;
         // Calls GetJwtToken on the ExternalPlatform object keyed by the cached InstanceUid and
         // takes the first result's ReturnValue as the token. A missing result throws; the
         // exception is logged and rethrown.
         var request = Message.Factory.Class("ExternalPlatform").Key("InstanceUid", pInfo.InstanceUid)
                              .Call("GetJwtToken").Create();
         var message = await this.Target.Post(request, cancel);
         var inst = await OtherExtensions.FirstOrDefaultAsync(message.Enumerate(cancel)
                                 .WithCancellationTimeout(this.CancellationTimeout, cancel),
                                 cancel);
         if (inst is null) throw new InvalidOperationException("Failed to get Jwt token for '" + pInfo.InstanceUid + "' instance");
         var token = inst["ReturnValue"].Get();

         return token?.ToString();
      }
      catch (Exception ex) {
         Log.FunctionError(ex, nameof(GetTokenAsync));
         throw;
      }
   }

   public void Cancel() {
      this._cancelTokenSource?.Cancel();
   }

   async private Task<PlatformServiceInfo> GetPlatformInfo() {
      var cts = new CancellationTokenSource();
      try {
         // Publishing the source lets Cancel reach this lookup while it runs.
         this._cancelTokenSource = cts;
         return await GetPlatformInfo(cts.Token);
      }
      finally {
         // Clears the field only if it still holds this source, so a lookup that started later
         // keeps its own source reachable by Cancel.
         Interlocked.CompareExchange(ref this._cancelTokenSource, null, cts);
         cts.Dispose();
      }
   }

   private async Task<PlatformServiceInfo> GetPlatformInfo(CancellationToken cancel) {
      // Only the first platform matching PlatformId is used, and an empty result throws.
      var pInfo = await OtherExtensions.FirstOrDefaultAsync(GetManyPlatformsInfo(this.PlatformId, cancel), cancel).ConfigureAwait(false);

      if (pInfo is null)
         throw new InvalidOperationException("Failed to update ext platform token");
      return pInfo;
   }

   /// <summary>
   ///   enumerates all configured (or filtered) platforms
   /// </summary>
   async private IAsyncEnumerable<PlatformServiceInfo> GetManyPlatformsInfo(string platformIdFilter, [EnumeratorCancellation] CancellationToken cancel)
   {

      var binfo = await LoadVbrInfo(cancel);
      // search for all platform instances we have
      var filter = string.IsNullOrWhiteSpace(platformIdFilter) ? "" : $"InstanceUid = \"{platformIdFilter.Replace("\"","'")}\"" ;
      var request = Message.Factory.Class("ExternalPlatform").Select().Where(filter).Create();
      this.Log.Info("Searching ExternalPlatform with filter '" + filter + "'");
      var message = await this.Target.Post(request, cancel);

      await foreach (var inst in message.Enumerate(cancel).WithCancellationTimeout(this.CancellationTimeout, cancel)) {
         this.Log.Info($"Found ExternalPlatform '{inst["InstanceUid"].Get()}'");
         // Every platform carries the backup server version loaded above and the connector's host
         // name.
         var pInfo = new PlatformServiceInfo(inst, this.Log){ VbrVersion = binfo.Version, VbrHostname = this.Host };
         this.Log.Info(pInfo.ToString());
         yield return pInfo;
      }
   }

   private async Task<BackupServerInfo> LoadVbrInfo(CancellationToken cancellationToken) {
      var request = Message.Factory.Class("BackupServer").Select().Create();
      var message = await this.Target.Post(request, cancellationToken);

      // Only the first BackupServer instance is used; if there is none, the method throws below.
      await foreach (var inst in message.Enumerate(cancellationToken).WithCancellationTimeout(this.CancellationTimeout, cancellationToken)) {
         var bInfo = new BackupServerInfo(inst, this.Log);
         this.Log.Info(bInfo.ToString());
         return bInfo;
      }
      throw new InvalidOperationException("Failed to find BackupServer instance");
   }
}
