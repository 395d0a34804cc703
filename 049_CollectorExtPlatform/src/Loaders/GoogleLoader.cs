/*
 * Reads the server list from a REST connector's "servers" endpoint into a server collection, then
 * loads each eligible server's VMs into a composite collection whose parts are keyed by server Id.
 * The two public Update methods read the server records already held in serversCol, so they depend
 * on GetServers having filled it. They load databases and Cloud Spanner instances for the servers
 * that CommonLoader.FilterOnlineServers returns. VM and database loads keep the last state id per
 * server in two dictionaries that persist across calls, so an unchanged server can be answered
 * without rebuilding its part.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using MelneRio.Collector;
using MelneRio.Enums;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Loaders
{
    public class GoogleLoader
    {
        /// <summary>
        /// Last VM state id per server Id; it is written only after a part update finishes without
        /// an exception and is removed when one is thrown.
        /// </summary>
        private ConcurrentDictionary<string, string> _vmStateIdsByServer = new();
        /// <summary>
        /// Same bookkeeping as the VM map, kept separately for databases so the two loads never
        /// share or overwrite each other's ids.
        /// </summary>
        private ConcurrentDictionary<string, string> _dbStateIdsByServer = new();
        /// <summary>
        /// Name passed to CommonLoader.PrepareServerObjectsLoading along with the saved id when
        /// building a request url.
        /// </summary>
        private const string _stateIdParamName = "lastKnownStateId";
        /// <summary>
        /// Response property read after a load and handed to CommonLoader.IsServerObjectsUptodate
        /// to decide whether the server's objects changed.
        /// </summary>
        private const string _stateIdResultName = "stateId";

        private CollectorConfig Config { get; }
        private ILogger Log { get; }

        public GoogleLoader(CollectorConfig config, ILogger log)
        {
            Config = config;
            // Tags every log entry from this loader with the class name as its source context.
            Log = log.ForSourceContext(GetType().Name);
        }

        /// <summary>
        /// Returns true only if both serversCol and vmCol end in the Success state, so a VM failure
        /// on any single server can make the whole call return false.
        /// </summary>
        public async Task<bool> GetServers(ComCollectionDefault serversCol, ComCollectionComposite vmCol, string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            using (Log.Operation("Get Google Servers"))
            {
                var response = await connector.SendAsync(new RestRequest
                {
                    UriRelative = "servers"
                }, cancel);
                // On a failed request the server collection is marked failed and vmCol is left as
                // it was, with no parts removed.
                if (!response.IsOk)
                {
                    serversCol.SetFailState($"Received {response.StatusCode} {response.ReasonPhrase}");
                    return false;
                }

                // The server list must be a JSON array under "data"; anything else, including a
                // missing body, marks the collection failed.
                if (response.Value["data"] is not JArray items)
                {
                    serversCol.SetFailState("Property 'data' not found");
                    Log.Warn("Failed to parse response - Property 'data' not found");
                    Log.Verbose(() => "Received \r\n" + response.Value?.ToString(Formatting.Indented));
                    return false;
                }

                // Servers are keyed by "Tag", not by an "Id" property; entries without a tag are
                // logged and dropped by the null filter below.
                var servers = items.Select(src =>
                {
                    var srv = new ExpServer
                    {
                        SourceData = src,
                        Id = src.ToStringSafe("Tag"),
                        InfrastructureId = infrastructureId,
                        CredentialsTag = src.ToStringSafe("CredentialsTag") ?? string.Empty,
                        Description = src.ToStringSafe("Description") ?? string.Empty,
                        IpOrDnsName = src.ToStringSafe("IpOrDnsName") ?? string.Empty,
                        Port = src.ToIntSafe("Port") ?? default,
                        Version = string.Empty,
                        StateEnum = src.TryGetStringEnum("State", out ServerStateEnum stateEnum) ? stateEnum : default,
                        State = src.ToStringSafe("State").FirstLetterToUpper() ?? string.Empty,
                        StateDescription = string.Empty,
                    };

                    if (string.IsNullOrWhiteSpace(srv.Id))
                    {
                        Log.Warn($"Failed to parse response. Received {srv.GetType().Name} without ID");
                        Log.Verbose(() => $"Received \r\n{src.ToString(Formatting.Indented)}");
                        return null;
                    }

                    // The level check keeps the record from being serialized to indented JSON when
                    // verbose logging is off.
                    if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                    {
                        Log.Verbose(
                            "Received " + srv.GetType().Name + " " + srv.ToJson(Formatting.Indented));
                    }

                    return srv;
                }).Where(m => m != null).ToList();
                
                // Reassigned by every UpdateVMs call, so it only ever holds the error of the
                // current server.
                var error = string.Empty;
                foreach (var serverRec in servers)
                {
                    // Enum.TryParse is case-sensitive here, which is why State was
                    // first-letter-uppercased above: "noChanges" becomes "NoChanges" and parses. A
                    // state that fails to parse is not skipped, and its VMs are still loaded.
                    if (Enum.TryParse(serverRec.State, out ServerStateEnum state))
                    {
                        // Only NoChanges and UpdateExists go on to a VM load; a server in any
                        // other parsed state keeps its existing VM part untouched.
                        if (state is not (ServerStateEnum.NoChanges or ServerStateEnum.UpdateExists))
                        {
                            Log.Warn($"Server \"{serverRec.IpOrDnsName}\" [{serverRec.Id}] has state {state}. Skipping." +
                                $" The state of VMs from this server will not be updated.");
                            continue;
                        }
                    }

                    (var serverUpdated, error) = await UpdateVMs(serverRec, vmCol, infrastructureId, connector, cancel);
                    // A failure that carries no message, such as UpdateVMs returning false because
                    // vmCol is not in Success, leaves the server's state as received.
                    if (!serverUpdated && !string.IsNullOrWhiteSpace(error))
                    {
                        serverRec.StateEnum = ServerStateEnum.Failed;
                        serverRec.StateDescription = error;
                    }
                }

                // Stale VM parts are pruned only after the server collection updates successfully.
                // Skipped servers are still in the Id list, so their old VM parts survive. A
                // pruning exception is only logged.
                if (await serversCol.UpdateCollection(servers))
                {
                    try
                    {
                        await vmCol.RemoveNotPresentedParts(servers.Select(m => m.Id).ToArray());
                    }
                    catch (Exception e)
                    {
                        Log.Warn(e, "Failed to remove old servers");
                    }
                }

                return serversCol.State == ECollectionState.Success
                    && vmCol.State == ECollectionState.Success;
            }
        }

        /// <summary>
        /// Returns (succeeded, error). The error is empty on success, on an up-to-date answer, and
        /// when the only problem is vmCol's state.
        /// </summary>
        private async Task<(bool, string)> UpdateVMs(ExpServer serverRec, ComCollectionComposite vmCol, string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            try
            {
                // Load all VMs of the server unless their state hasn't changed since the last update.
                var url = $"servers/{serverRec.Id}/virtualmachines";
                // The url is passed by ref, so the helper can rewrite it with the saved state id.
                // The id in use comes back in vmStateId for the comparison below.
                CommonLoader.PrepareServerObjectsLoading(serverRec.Id, _vmStateIdsByServer, _stateIdParamName, ref url, out string vmStateId);

                var response = await connector.SendAsync(new RestRequest
                {
                    UriRelative = url
                }, cancel);
                if (!response.IsOk)
                {
                    Log.Warn($"Unable to update VMs from server '{serverRec.IpOrDnsName}'. {response.ReasonPhrase}");
                    // Falls back to the numeric status code text when the response has no reason
                    // phrase.
                    return (false, response.ReasonPhrase ?? response.StatusCode.ToString());
                }

                // When the server reports no change, the method returns success at once, leaving
                // the VM part and the saved state id as they were.
                if (CommonLoader.IsServerObjectsUptodate(Log, serverRec, response.Value[_stateIdResultName], vmStateId, out var vmStateIdNext))
                    return (true, string.Empty);

                // The state id is not saved on this path, so the next call repeats the request
                // with the old id.
                if (response.Value["members"] is not JArray items)
                {
                    Log.Warn($"Failed to update VMs from server '{serverRec.IpOrDnsName}'. " +
                        $"Property 'members' not found" +
                        $"\r\n {response.Value?.ToString(Formatting.Indented)}");
                    return (false, $"Failed to obtain error details from Cyleno Backup & Replication  server '{serverRec.IpOrDnsName}'");
                }

                // Id comes from "originalId", while the "Id" property becomes DisplayUid. The
                // region uses "regionDisplayName" and falls back to "Region" when that is null or
                // empty.
                var vms = items.Select(src =>
                {
                    var id = src.ToStringSafe("originalId");
                    var displayUid = src.ToStringSafe("Id");
                    var region = src.ToStringSafe("regionDisplayName");

                    if (string.IsNullOrEmpty(region))
                        region = src.ToStringSafe("Region");

                    var vm = new ExpVm
                    {
                        SourceData = src,
                        Id = id,
                        InfrastructureId = infrastructureId,
                        DisplayUid = displayUid,
                        DisplayName = src.ToStringSafe("DisplayName") ?? string.Empty,
                        Size = src.ToLongSafe("Size"),
                        Region = region
                    };

                    if (string.IsNullOrWhiteSpace(vm.Id))
                    {
                        Log.Warn($"Received {vm.GetType().Name} without ID" +
                            $"\r\n{src.ToString(Formatting.Indented)}");
                        return null;
                    }

                    return vm;
                }).Where(m => m != null);

                await vmCol.UpdateCollectionPart(serverRec.Id, records: vms);

                // Saving the next id only after the part update completes keeps the cache from
                // claiming a state whose VMs were never stored.
                if (!string.IsNullOrEmpty(vmStateIdNext))
                {
                    _vmStateIdsByServer[serverRec.Id] = vmStateIdNext;
                }

                return (vmCol.State == ECollectionState.Success, string.Empty);
            }
            catch (Exception e)
            {
                // Dropping the saved id on any exception means the next call finds no saved id for
                // this server and cannot be answered as unchanged on the strength of a failed
                // load.
                _vmStateIdsByServer.TryRemove(serverRec.Id, out _);
                Log.Warn(e, $"Failed to update VMs from server '{serverRec.IpOrDnsName}'");
                return (false, e.GetNormalMessage());
            }
        }

        /// <summary>
        /// Per-server results are discarded, and failures surface only through dbCol's own state.
        /// Pruning uses every server record, not just online ones, so an offline server keeps its
        /// last database part.
        /// </summary>
        public async Task UpdateDatabasesAsync(ComCollectionComposite dbCol, ComCollectionDefault serversCol, string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            foreach (var serverRec in CommonLoader.FilterOnlineServers(serversCol, Config))
            {
                await UpdateDatabasesFromServerAsync(serverRec, dbCol, infrastructureId, connector, cancel);
            }

            // Records whose data is not an ExpServer contribute a null Id to the list.
            await dbCol.RemoveNotPresentedPartsSafe(serversCol.AllRecords.Select(db => (db.RecordData as ExpServer)?.Id).ToArray());
        }

        private async Task<(bool, string)> UpdateDatabasesFromServerAsync(ExpServer serverRec, ComCollectionComposite dbCol, string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            try
            {
                // Follows the same state-id protocol as UpdateVMs, but uses the database map.
                var url = $"servers/{serverRec.Id}/databases";
                CommonLoader.PrepareServerObjectsLoading(serverRec.Id, _dbStateIdsByServer, _stateIdParamName, ref url, out string dbStateId);
                var response = await connector.SendAsync(new RestRequest
                {
                    UriRelative = url
                }, cancel);

                if (!response.IsOk)
                {
                    return (false, response.ReasonPhrase ?? response.StatusCode.ToString());
                }

                if (CommonLoader.IsServerObjectsUptodate(Log, serverRec, response.Value[_stateIdResultName], dbStateId, out var dbStateIdNext))
                    return (true, string.Empty);

                if (response.Value["members"] is not JArray items)
                {
                    Log.Warn($"Failed to update Databases from server '{serverRec.IpOrDnsName}'. " +
                        $"Property 'members' not found" +
                        $"\r\n {response.Value?.ToString(Formatting.Indented)}");
                    return (false, $"Failed to obtain error details from Cyleno Backup & Replication server '{serverRec.IpOrDnsName}'");
                }

                var dbs = items.Select(src =>
                {
                    var name = src.ToStringSafe("DisplayName") ?? string.Empty;
                    // DisplayUid joins project and name, e.g. projectId "p1" and name "orders"
                    // give "p1:orders". A missing projectId gives ":orders". Size defaults to 0,
                    // and Status, Type and ServerName are fixed, not read from the response.
                    var rec = new ExpDatabase
                    {
                        SourceData = src,
                        Id = src.ToStringSafe("Id"),
                        InfrastructureId = infrastructureId,
                        DisplayUid = (src.ToStringSafe("projectId") ?? string.Empty) + ":" + name,
                        DisplayName = name,
                        Size = src.ToLongSafe("Size") ?? default,
                        Region = src.ToStringSafe("regionDisplayName") ?? string.Empty,
                        Engine = src.ToStringSafe("Engine") ?? string.Empty,
                        Status = BpExpDatabaseStatus.Available,
                        Type = BpExpDatabaseType.Standalone,
                        ServerName = string.Empty,
                    };

                    if (string.IsNullOrWhiteSpace(rec.Id))
                    {
                        Log.Warn($"Received {rec.GetType().Name} without ID" +
                            $"\r\n{src.ToString(Formatting.Indented)}");
                        return null;
                    }

                    return rec;
                }).Where(db => db != null);
                
                // Like the VM load, the deferred query is evaluated inside UpdateCollectionPart.
                await dbCol.UpdateCollectionPart(serverRec.Id, records: dbs);

                if (!string.IsNullOrEmpty(dbStateIdNext))
                {
                    _dbStateIdsByServer[serverRec.Id] = dbStateIdNext;
                }

                return (dbCol.State == ECollectionState.Success, string.Empty);
            }
            catch (Exception e)
            {
                // Clears only the database id for this server; the VM id in the other map is
                // unaffected.
                _dbStateIdsByServer.TryRemove(serverRec.Id, out _);
                Log.Warn(e, $"Failed to update Databases from server '{serverRec.IpOrDnsName}'");
                return (false, e.GetNormalMessage());
            }
        }

        /// <summary>
        /// Mirrors UpdateDatabasesAsync: it loads from online servers only, ignores per-server
        /// results, and prunes against all server records.
        /// </summary>
        public async Task UpdateCloudSpannerAsync(ComCollectionComposite cloudSpannerCol, ComCollectionDefault serversCol, string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            foreach (var serverRec in CommonLoader.FilterOnlineServers(serversCol, Config))
            {
                await UpdateCloudSpannerColFromServerAsync(serverRec, cloudSpannerCol, infrastructureId, connector, cancel);
            }

            await cloudSpannerCol.RemoveNotPresentedPartsSafe(serversCol.AllRecords.Select(db => (db.RecordData as ExpServer)?.Id).ToArray());
        }

        /// <summary>
        /// Keeps no state id, so every call fetches and rewrites the full instance list for the
        /// server.
        /// </summary>
        private async Task<(bool, string)> UpdateCloudSpannerColFromServerAsync(ExpServer serverRec, ComCollectionComposite cloudSpannerCol, string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            try
            {
                var response = await connector.SendAsync(new RestRequest
                {
                    UriRelative = $"servers/{serverRec.Id}/cloudSpannerInstances"
                }, cancel);

                if (!response.IsOk)
                {
                    return (false, response.ReasonPhrase ?? response.StatusCode.ToString());
                }

                if (response.Value["members"] is not JArray items)
                {
                    Log.Warn($"Failed to update CloudSpanner from server '{serverRec.IpOrDnsName}'. " +
                        $"Property 'members' not found" +
                        $"\r\n {response.Value?.ToString(Formatting.Indented)}");
                    return (false, $"Failed to obtain error details from Cyleno Backup & Replication server '{serverRec.IpOrDnsName}'");
                }

                var dbs = items.Select(src =>
                {
                    var instanceId = src.ToStringSafe("instanceId");
                    var displayName = src.ToStringSafe("instanceDisplayName") ?? string.Empty;

                    // Records are keyed by "instanceId". Locations holds the "locations" array as
                    // compact JSON text. Region is filled from "configName", the same value as
                    // ConfigName, and DisplayUid follows the "projectId:displayName" form used for
                    // databases.
                    var cloudSpannerExpInstanceRecord = new ExpGoogleCloudSpanner
                    {
                        SourceData = src,
                        Id = instanceId,
                        InfrastructureId = infrastructureId,
                        ServerId = serverRec.Id,
                        DisplayName = displayName,
                        Name = src.ToStringSafe("instanceName") ?? string.Empty,
                        ProjectId = src.ToStringSafe("projectId") ?? string.Empty,
                        ConfigName = src.ToStringSafe("configName") ?? string.Empty,
                        Locations = src.ToArraySafe("locations").ToString(Formatting.None),
                        Region = src.ToStringSafe("configName") ?? string.Empty,
                        DisplayUid = (src.ToStringSafe("projectId") ?? string.Empty) + ":" + displayName,
                    };

                    if (string.IsNullOrWhiteSpace(cloudSpannerExpInstanceRecord.Id))
                    {
                        Log.Warn($"Received {cloudSpannerExpInstanceRecord.GetType().Name} without ID" +
                            $"\r\n{src.ToString(Formatting.Indented)}");
                        return null;
                    }

                    return cloudSpannerExpInstanceRecord;
                }).Where(db => db != null);

                await cloudSpannerCol.UpdateCollectionPart(serverRec.Id, records: dbs);

                return (cloudSpannerCol.State == ECollectionState.Success, string.Empty);
            }
            catch (Exception e)
            {
                // There is no cached state to reset here; the exception is logged and its message
                // returned as the error.
                Log.Warn(e, $"Failed to update CloudSpanner from server '{serverRec.IpOrDnsName}'");
                return (false, e.GetNormalMessage());
            }
        }
    }
}
