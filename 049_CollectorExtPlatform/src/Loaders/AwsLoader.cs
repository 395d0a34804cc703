/*
 * Loads AWS inventory for one infrastructure through an IRestConnector and writes it into
 * collector collections: server records, plus per-server parts for VMs, databases, fileshares,
 * Dynamo databases, Fsx, Redshift and Redshift Serverless. GetServersAndVmsAsync comes first: it
 * may fetch a tag-to-state map, reads the server list, fetches VMs only from servers whose state
 * is Available or UpdateExists, then stores the servers and prunes VM parts. Every other public
 * Update...Async method reads the server records already stored in serversCol, so it relies on an
 * earlier server update. Each of those loops over the servers CommonLoader.FilterOnlineServers
 * returns and then prunes its collection by all stored server Ids. The per-server helpers share
 * one shape: GET a relative URI, take the "members" array, drop items without an Id, and replace
 * that server's part of the target collection.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelneRio.Collector;
using Collector.ExtPlatform.ComModels;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using MelneRio.Enums;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Rest;
using Collector.ExtPlatform.Extensions;
using Version = System.Version;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Loaders
{
    /// <summary>
    /// Holds no per-run state beyond its config and logger, so one instance can serve repeated
    /// collection runs; every call gets its collections, connector and infrastructure Id as
    /// arguments.
    /// </summary>
    public class AwsLoader
    {
        /// <summary>
        /// Read only when the database, fileshare, Dynamo, Fsx and Redshift loaders pick servers
        /// through CommonLoader.FilterOnlineServers.
        /// </summary>
        private CollectorConfig Config { get; }

        /// <summary>
        /// Tagged with the runtime class name in the constructor, so every message from these
        /// loaders carries that source context.
        /// </summary>
        private ILogger Log { get; }

        public AwsLoader(CollectorConfig config, ILogger log)
        {
            Config = config;
            Log = log.ForSourceContext(GetType().Name);
        }

        /// <summary>
        /// Returns a server-tag to state map, or null when the version predates the endpoint, the
        /// request fails, "data" is missing or anything throws. The caller treats null as "no state
        /// information" and defaults every server to Available, so this method never stops server
        /// collection.
        /// </summary>
        private async Task<Dictionary<string, ServerStateEnum>> TryGetServerStatesAsync(IRestConnector connector, Version vbrVersion,
            CancellationToken cancel)
        {
            // Disposed when the method returns, on every path including the early version return.
            using var logOp = Log.Operation("Get AWS Servers states");

            try
            {
                // "api\v1\servers\state" works since 12.0.0
                if (vbrVersion < new Version(12, 0, 0))
                {
                    // Text reported for this operation instead of a warning, since an older
                    // version is an expected case rather than an error.
                    logOp.FinishOperationText = $"VBR [{vbrVersion}] doesn't support \"api/v1/servers/state\" request";
                    return null;
                }

                // The relative URI is resolved by the connector, which presumably adds the
                // "api/v1" prefix named in the comment above.
                var rest = new RestRequest { UriRelative = "servers/state" };
                var response = await connector.SendAsync(rest, cancel);

                if (!response.IsOk)
                {
                    Log.Warn($"Received {response.StatusCode} {response.ReasonPhrase}");
                    return null;
                }

                // The pattern match rejects both a missing "data" property and one that is not an
                // array; a null response.Value would throw here and end in the catch below, which
                // also returns null.
                if (response.Value["data"] is not JArray members)
                {
                    Log.Warn("Failed to parse response - Property 'data' not found");
                    // The lambda form keeps the indented JSON from being built unless verbose
                    // logging is on.
                    Log.Verbose(() => "Received \r\n" + response.Value?.ToString(Formatting.Indented));
                    return null;
                }

                // Each item becomes a (tag, state) pair; items are read with a lowercase "tag" key
                // while the server list below uses "Tag".
                return members.Children().
                    Select(src =>
                    {
                        // A missing tag becomes "" and a missing or unrecognized state becomes
                        // Unknown. For example {"tag":"s1","state":"Failed"} gives ("s1", Failed),
                        // and {"state":"Available"} gives ("", Available), which the Where below
                        // then drops.
                        var state = (src.ToStringSafe("tag") ?? "", src.TryGetStringEnum<ServerStateEnum>("state", out var st) ? st: ServerStateEnum.Unknown);
                        // Checked explicitly because the message is built by string concatenation
                        // and ToJson, which would otherwise run for every item even with verbose
                        // logging off.
                        if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                            Log.Verbose("Received " + src.ToString(Formatting.Indented) + " state:" + state.ToJson(Formatting.Indented));
                        return state;
                    }).
                    Where(m => !string.IsNullOrWhiteSpace(m.Item1)).
                    ToDictionaryDistinct(m => m.Item1, m => m.Item2, StringComparer.OrdinalIgnoreCase); // work with non-uniq servers Tag
            }
            catch (Exception ex)
            {
                // Only the message text is logged, not the stack, and null is returned so
                // collection continues with default states.
                Log.Warn($"TryGetServerStates error: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns true only when both serversCol and vmCol end in the Idle state. A failed server
        /// request or a missing "data" array marks serversCol failed and returns false before any
        /// VM request. A failure for one server's VMs only marks that server Failed and does not
        /// stop the others.
        /// </summary>
        public async Task<bool> GetServersAndVmsAsync(ComCollectionDefault serversCol, ComCollectionComposite vmCol,
            string infrastructureId, IRestConnector connector, Version vbrVersion, CancellationToken cancel)
        {
            // no paging required according to API
            using var logOp = Log.Operation("Get AWS Servers");

            // Fetched before the server list so each server record can get its state while it is
            // built; null here is allowed and handled in the lookup below.
            var states = await TryGetServerStatesAsync(connector, vbrVersion, cancel);

            RestResponse response;
            {
                var rest = new RestRequest { UriRelative = "servers" };
                response = await connector.SendAsync(rest, cancel);
            }
            if (!response.IsOk)
            {
                // Fails the whole server collection; vmCol is left untouched, so its existing
                // parts are neither updated nor pruned.
                serversCol.SetFailState($"Received {response.StatusCode} {response.ReasonPhrase}");
                return false;
            }

            var members = response.Value["data"] as JArray;
            if (members == null)
            {
                serversCol.SetFailState("Property 'data' not found");
                Log.Warn("Failed to parse response - Property 'data' not found");
                Log.Verbose(() => "Received \r\n" + response.Value?.ToString(Formatting.Indented));
                return false;
            }

            // Builds one ExpServer per array item; items without a Tag are logged and skipped
            // rather than failing the whole list.
            var servers = members.
                Select(src =>
                {
                    // Missing optional fields become empty strings and a missing Port becomes 0,
                    // so later code can use these properties without null checks.
                    var rec = new ExpServer
                    {
                        SourceData = src,
                        Id = src.ToStringSafe("Tag"),
                        InfrastructureId = infrastructureId,
                        CredentialsTag = src.ToStringSafe("CredentialsTag") ?? string.Empty,
                        Description = src.ToStringSafe("Description") ?? string.Empty,
                        IpOrDnsName = src.ToStringSafe("IpOrDnsName") ?? string.Empty,
                        Port = src.ToIntSafe("Port") ?? 0,
                        Version = src.ToStringSafe("Version") ?? string.Empty,
                        StateDescription = string.Empty
                    };

                    // The Id is used as the state-map key, the VM URI segment and the VM part key,
                    // so a record without it cannot be handled further.
                    if (string.IsNullOrWhiteSpace(rec.Id))
                    {
                        Log.Warn("Failed to parse response. Received " + rec.GetType().Name + " without ID");
                        Log.Verbose(() => "Received \r\n" + src.ToString(Formatting.Indented));
                        return null;
                    }

                    // Yields Available when there is no map or no entry for this Id. For example,
                    // with vbrVersion 11.0.1 the states map is null, the null-conditional gives
                    // null, null != true holds, and every server becomes Available; with map
                    // {"s1": Failed}, server "s1" keeps Failed.
                    if (states?.TryGetValue(rec.Id, out var state) != true)
                        state = ServerStateEnum.Available;

                    rec.StateEnum = state;

                    // Guarded for the same reason as in the state method: ToJson runs only when
                    // verbose logging is on.
                    if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                        Log.Verbose("Received " + rec.GetType().Name + " " + rec.ToJson(Formatting.Indented));
                    return rec;
                }).
                Where(m => m != null).
                ToList();

            // Servers are handled one after another, each awaiting its VM request before the next
            // starts.
            foreach (var serverRec in servers)
            {
                // Only Available and UpdateExists servers are queried for VMs. Servers skipped
                // here are still stored by UpdateCollection and their Ids are still passed to the
                // VM pruning below.
                if (serverRec.StateEnum != ServerStateEnum.Available && serverRec.StateEnum != ServerStateEnum.UpdateExists)
                {
                    Log.Warn($"Server \"{serverRec.IpOrDnsName}\" [{serverRec.Id}] has state {serverRec.State}. Skipping." +
                        $" The state of VMs from this server will not be updated.");
                    continue;
                }

                // Update result even if VM collection fails
                var (result, error) = await UpdateVMsFromServerAsync(serverRec, vmCol, infrastructureId, connector, cancel);
                // The state changes only when the call reports failure with a non-empty message. A
                // (false, "") result, which happens when vmCol is not Idle after a successful
                // request, leaves the server state as it was.
                if (!result && !string.IsNullOrWhiteSpace(error))
                {
                    // The error text goes into StateDescription so the stored server record shows
                    // why its VMs were not collected.
                    serverRec.StateEnum = ServerStateEnum.Failed;// You can not call server Offline, since it actually not
                    serverRec.StateDescription = error;
                }
            }

            // VM parts are pruned only when the server collection update returns true; the list of
            // Ids covers every parsed server, including those skipped in the loop above.
            if (await serversCol.UpdateCollection(servers))
                await vmCol.RemoveNotPresentedPartsSafe(servers.Select(m => m.Id).ToArray()); // require some units to prevent changed

            // Reads both collection states after all updates, so a VM failure that set vmCol out
            // of Idle makes this method return false even though servers were stored.
            return serversCol.State == ECollectionState.Idle && vmCol.State == ECollectionState.Idle;
        }

        /// <summary>
        /// Fetches one server's VMs and replaces that server's part of vmCol, keyed by the server
        /// Id. Returns (true, "") when vmCol is Idle afterwards; on a failed request, missing
        /// "members" or an exception it returns false with a message that GetServersAndVmsAsync
        /// copies into the server's StateDescription.
        /// </summary>
        public async Task<(bool, string)> UpdateVMsFromServerAsync(ExpServer serverRec, ComCollectionComposite vmCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            try
            {
                // no paging required according to API
                RestResponse response;
                {
                    // The server Id is inserted into the path as it stands, so the same Id that
                    // keys the part also addresses the request.
                    var rest = new RestRequest { UriRelative = $@"servers/{serverRec.Id}/virtualmachines" };
                    response = await connector.SendAsync(rest, cancel);
                }
                if (!response.IsOk)
                {
                    Log.Warn($"Unable to update VMs from server '{serverRec.IpOrDnsName}'. {response.ReasonPhrase}");
                    // Prefers the reason phrase and falls back to the numeric status code text
                    // when the phrase is null.
                    return (false, response.ReasonPhrase ?? response.StatusCode.ToString());
                }

                // The VM list sits under "members", unlike the server and state lists, which sit
                // under "data".
                var members = response.Value["members"] as JArray;
                if (members == null)
                {
                    Log.Warn($"Failed to update VMs from server '{serverRec.IpOrDnsName}'. Property 'members' not found\r\n {response.Value?.ToString(Formatting.Indented)}");
                    // This returned text becomes the server's StateDescription, while the raw
                    // response body goes only to the log above.
                    return (false, $"Failed to obtain error details from Cyleno Backup & Replication  server '{serverRec.IpOrDnsName}'");
                }

                // Not materialized: the projection, and its warnings for items without an Id, run
                // when UpdateCollectionPart enumerates the sequence. Any exception thrown then
                // still happens inside this try.
                var vms = members.
                    Select(src =>
                    {
                        var id = src.ToStringSafe("Id");
                        // A missing "account" object leaves both AwsId and AwsAlias as empty
                        // strings through the null-conditional below.
                        var account = src.ToSubObjectSafe("account");

                        var res = new ExpVm
                        {
                            SourceData = src,
                            Id = id,
                            InfrastructureId = infrastructureId,
                            DisplayUid = id,
                            DisplayName = src.ToStringSafe("DisplayName") ?? string.Empty,
                            Size = src.ToLongSafe("Size"),
                            Region = src.ToStringSafe("Region") ?? string.Empty,
                            AwsId = account?.ToStringSafe("AwsId") ?? "",
                            AwsAlias = account?.ToStringSafe("AwsAlias") ?? ""
                        };

                        // Items without an Id are logged with their JSON and left out, so the part
                        // holds only identifiable VMs.
                        if (string.IsNullOrWhiteSpace(res.Id))
                        {
                            Log.Warn($"Received {res.GetType().Name} without ID" +
                                $"\r\n{src.ToString(Formatting.Indented)}");
                            return null;
                        }

                        return res;
                    }).
                    Where(m => m != null);

                // Both branches return the same value: the outcome is judged by vmCol being Idle
                // after the update, with an empty error string so the server state is not changed.
                if (await vmCol.UpdateCollectionPart(serverRec.Id, vms))
                    return (vmCol.State == ECollectionState.Idle, string.Empty);

                return (vmCol.State == ECollectionState.Idle, string.Empty);
            }
            catch (Exception ex)
            {
                Log.Warn(ex, $"Failed to update VMs from server '{serverRec.IpOrDnsName}'");
                // Logs the full exception but returns only the text from GetNormalMessage for
                // display in the server record.
                return (false, ex.GetNormalMessage());
            }
        }

        /// <summary>
        /// Requests databases from each server CommonLoader.FilterOnlineServers returns, one at a
        /// time. Per-server results are discarded, so a failure for one server shows only in the
        /// log and in dbCol's state.
        /// </summary>
        public async Task UpdateDatabasesAsync(ComCollectionComposite dbCol, ComCollectionDefault serversCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {

            var servers = CommonLoader.FilterOnlineServers(serversCol, Config); // This jobs don't work on unavailable servers

            foreach (var serverRec in servers)
            {
                // Update result even if VM collection fails
                await UpdateDatabasesFromServerAsync(serverRec, dbCol, infrastructureId, connector, cancel);
            }

            // Pruning uses the Ids of all stored server records, not only the filtered ones. A
            // record whose RecordData is not an ExpServer contributes a null entry through the
            // null-conditional.
            await dbCol.RemoveNotPresentedPartsSafe(serversCol.AllRecords.Select(db => (db.RecordData as ExpServer)?.Id).ToArray()); // require some units to prevent changed
        }

        /// <summary>
        /// Same flow as the VM helper, for the "databases" endpoint; a non-OK response returns its
        /// reason without logging it here.
        /// </summary>
        private async Task<(bool, string)> UpdateDatabasesFromServerAsync(ExpServer serverRec, ComCollectionComposite dbCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            try
            {
                // no paging required according to API
                RestResponse response;
                {
                    var rest = new RestRequest { UriRelative = $@"servers/{serverRec.Id}/databases" };
                    response = await connector.SendAsync(rest, cancel);
                }
                if (!response.IsOk)
                    return (false, response.ReasonPhrase ?? response.StatusCode.ToString());

                var members = response.Value["members"] as JArray;
                if (members == null)
                {
                    Log.Warn($"Failed to update Databases from server '{serverRec.IpOrDnsName}'. Property 'members' not found\r\n {response.Value?.ToString(Formatting.Indented)}");
                    return (false, $"Failed to obtain error details from Cyleno Backup & Replication server '{serverRec.IpOrDnsName}'");
                }

                var databases = members.
                    Select(src =>
                    {
                        var id = src.ToStringSafe("Id");

                        // Status and Type are fixed to Unknown and RDS for every record, and
                        // ServerName is left empty, since none of them are read from the response.
                        var rec = new ExpDatabase
                        {
                            SourceData = src,
                            Id = id,
                            InfrastructureId = infrastructureId,
                            DisplayUid = src.ToStringSafe("rdsInstanceResourceId") ?? id,
                            DisplayName = src.ToStringSafe("DisplayName") ?? string.Empty,
                            Size = src.ToLongSafe("Size"),
                            Region = src.ToStringSafe("Region") ?? string.Empty,
                            Engine = src.ToStringSafe("Engine") ?? string.Empty,
                            Status = BpExpDatabaseStatus.Unknown,
                            Type = BpExpDatabaseType.RDS,
                            ServerName = string.Empty
                        };

                        // Records without an Id are left out, even when rdsInstanceResourceId is
                        // present.
                        if (string.IsNullOrWhiteSpace(rec.Id))
                        {
                            Log.Warn($"Received {rec.GetType().Name} without ID" +
                                $"\r\n{src.ToString(Formatting.Indented)}");
                            return null;
                        }

                        return rec;
                    }).
                    Where(db => db != null);

                // Success is judged by dbCol being Idle after the part update.
                var result = await dbCol.UpdateCollectionPart(serverRec.Id, databases);
                return (dbCol.State == ECollectionState.Idle, string.Empty);
            }
            catch (Exception ex)
            {
                Log.Warn(ex, $"Failed to update Databases from server '{serverRec.IpOrDnsName}'");
                return (false, ex.GetNormalMessage());
            }
        }

        /// <summary>
        /// Same loop and pruning pattern as the database loader, applied to fsCol through
        /// UpdateFilesharesFromServerAsync.
        /// </summary>
        public async Task UpdateFilesharesAsync(ComCollectionComposite fsCol, ComCollectionDefault serversCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            var servers = CommonLoader.FilterOnlineServers(serversCol, Config); // This jobs don't work on unavailable servers

            foreach (var serverRec in servers)
            {
                // Update result even if VM collection fails
                await UpdateFilesharesFromServerAsync(serverRec, fsCol, infrastructureId, connector, cancel);
            }

            // All stored server Ids are passed, so parts of servers that were filtered out above
            // are kept in the list handed to the pruning call.
            await fsCol.RemoveNotPresentedPartsSafe(serversCol.AllRecords.Select(db => (db.RecordData as ExpServer)?.Id).ToArray()); // require some units to prevent changed
        }

        
         /// <summary>
         /// Delegates the request, parsing and part update to CommonLoader.UpdateFileshares; this
         /// method only supplies the "members" and "" arguments and the projection from one JSON
         /// item to an ExpFileshare.
         /// </summary>
         public async Task<(bool, string)> UpdateFilesharesFromServerAsync(ExpServer serverRec, ComCollectionComposite fsCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            return await CommonLoader.UpdateFileshares(Log, serverRec, fsCol, infrastructureId, connector, cancel,
                "members", "",
                src =>
                {
                    // Unlike the other helpers, the projection here has no Id check of its own,
                    // and the Id also serves as DisplayUid.
                    var id = src.ToStringSafe("Id");

                    var rec = new ExpFileshare
                    {
                        SourceData = src,
                        Id = id,
                        InfrastructureId = infrastructureId,
                        DisplayUid = id,
                        DisplayName = src.ToStringSafe("DisplayName") ?? string.Empty,
                        Size = src.ToLongSafe("Size"),
                        Region = src.ToStringSafe("Region") ?? string.Empty
                    };

                    return rec;
                });
        }
        

        

        /// <summary>
        /// Same loop and pruning pattern, writing Dynamo database records into dbDCol, one server
        /// at a time.
        /// </summary>
        public async Task UpdateDynamoDatabasesAsync(ComCollectionComposite dbDCol, ComCollectionDefault serversCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            var servers = CommonLoader.FilterOnlineServers(serversCol, Config); // This jobs don't work on unavailable servers

            foreach (var serverRec in servers)
            {
                // Update result even if VM collection fails
                await UpdateDynamoDatabasesFromServerAsync(serverRec, dbDCol, infrastructureId, connector, cancel);
            }

            // Pruning keys match the part keys used by UpdateCollectionPart below: the server Id.
            await dbDCol.RemoveNotPresentedPartsSafe(serversCol.AllRecords.Select(db => (db.RecordData as ExpServer)?.Id).ToArray()); // require some units to prevent changed
        }

        /// <summary>
        /// Reads the "dynamoDb" endpoint of one server and replaces that server's part of dbDCol;
        /// failures return (false, message) and never throw.
        /// </summary>
        private async Task<(bool, string)> UpdateDynamoDatabasesFromServerAsync(ExpServer serverRec, ComCollectionComposite dbDCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            try
            {
                // no paging required according to API
                RestResponse response;
                {
                    var rest = new RestRequest { UriRelative = $@"servers/{serverRec.Id}/dynamoDb" };
                    response = await connector.SendAsync(rest, cancel);
                }
                if (!response.IsOk)
                    return (false, response.ReasonPhrase ?? response.StatusCode.ToString());

                var members = response.Value["members"] as JArray;
                if (members == null)
                {
                    Log.Warn($"Failed to update Dynamo Databases from server '{serverRec.IpOrDnsName}'. Property 'members' not found\r\n {response.Value?.ToString(Formatting.Indented)}");
                    return (false, $"Failed to obtain error details from Cyleno Backup & Replication server '{serverRec.IpOrDnsName}'");
                }

                var databases = members.
                    Select(src =>
                    {
                        var id = src.ToStringSafe("Id");

                        var rec = new ExpAwsDynamoDatabase
                        {
                            SourceData = src,
                            Id = id,
                            InfrastructureId = infrastructureId,
                            ServerId = serverRec.Id,
                            DisplayName = src.ToStringSafe("DisplayName") ?? string.Empty,
                            Size = src.ToLongSafe("Size"),
                            Region = src.ToStringSafe("Region") ?? string.Empty

                        };

                        // Items without an Id are logged with their JSON and left out of the part.
                        if (string.IsNullOrWhiteSpace(rec.Id))
                        {
                            Log.Warn($"Received {rec.GetType().Name} without ID" +
                                $"\r\n{src.ToString(Formatting.Indented)}");
                            return null;
                        }

                        return rec;
                    }).
                    Where(db => db != null);

                // The returned flag is not used; success is read from dbDCol's state right after.
                var result = await dbDCol.UpdateCollectionPart(serverRec.Id, databases);
                return (dbDCol.State == ECollectionState.Idle, string.Empty);
            }
            catch (Exception ex)
            {
                Log.Warn(ex, $"Failed to update Dynamo Databases from server '{serverRec.IpOrDnsName}'");
                return (false, ex.GetNormalMessage());
            }
        }

        /// <summary>
        /// Same loop and pruning pattern, writing Fsx records into fsxCol.
        /// </summary>
        public async Task UpdateFsxAsync(ComCollectionComposite fsxCol, ComCollectionDefault serversCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            
            var servers = CommonLoader.FilterOnlineServers(serversCol, Config); // This jobs don't work on unavailable servers

            foreach (var serverRec in servers)
            {
                // Update result even if VM collection fails
                await UpdateFsxFromServerAsync(serverRec, fsxCol, infrastructureId, connector, cancel);
            }

            await fsxCol.RemoveNotPresentedPartsSafe(serversCol.AllRecords.Select(db => (db.RecordData as ExpServer)?.Id).ToArray()); // require some units to prevent changed
        }

        /// <summary>
        /// Reads the "fsx" endpoint of one server and replaces that server's part of fsxCol,
        /// returning (false, message) on a bad response, a missing "members" array or an exception.
        /// </summary>
        private async Task<(bool, string)> UpdateFsxFromServerAsync(ExpServer serverRec, ComCollectionComposite fsxCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            try
            {
                // no paging required according to API
                RestResponse response;
                {
                    var rest = new RestRequest { UriRelative = $@"servers/{serverRec.Id}/fsx" };
                    response = await connector.SendAsync(rest, cancel);
                }
                if (!response.IsOk)
                    return (false, response.ReasonPhrase ?? response.StatusCode.ToString());

                var members = response.Value["members"] as JArray;
                if (members == null)
                {
                    Log.Warn($"Failed to update Fsx from server '{serverRec.IpOrDnsName}'. Property 'members' not found\r\n {response.Value?.ToString(Formatting.Indented)}");
                    return (false, $"Failed to obtain error details from Cyleno Backup & Replication server '{serverRec.IpOrDnsName}'");
                }

                // Deferred like the other projections, so warnings for items without an Id appear
                // while fsxCol enumerates the sequence.
                var fsx = members.
                    Select(src =>
                    {
                        var id = src.ToStringSafe("Id");

                        var rec = new ExpAwsFsx
                        {
                            SourceData = src,
                            Id = id,
                            InfrastructureId = infrastructureId,
                            ServerId = serverRec.Id,
                            DisplayName = src.ToStringSafe("DisplayName") ?? string.Empty,
                            Size = src.ToLongSafe("Size"),
                            Region = src.ToStringSafe("Region") ?? string.Empty
                           
                        };

                        if (string.IsNullOrWhiteSpace(rec.Id))
                        {
                            Log.Warn($"Received {rec.GetType().Name} without ID" +
                                $"\r\n{src.ToString(Formatting.Indented)}");
                            return null;
                        }

                        return rec;
                    }).
                    Where(db => db != null);

                var result = await fsxCol.UpdateCollectionPart(serverRec.Id, fsx);
                return (fsxCol.State == ECollectionState.Idle, string.Empty);
            }
            catch (Exception ex)
            {
                Log.Warn(ex, $"Failed to update Fsx from server '{serverRec.IpOrDnsName}'");
                return (false, ex.GetNormalMessage());
            }
        }

        /// <summary>
        /// Same loop and pruning pattern, writing Redshift records into redshiftCol.
        /// </summary>
        public async Task UpdateRedshiftColAsync(ComCollectionComposite redshiftCol, ComCollectionDefault serversCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            var servers = CommonLoader.FilterOnlineServers(serversCol, Config); // This jobs don't work on unavailable servers

            foreach (var serverRec in servers)
            {
                // Update result even if VM collection fails
                await UpdateRedshiftColFromServerAsync(serverRec, redshiftCol, infrastructureId, connector, cancel);
            }

            await redshiftCol.RemoveNotPresentedPartsSafe(serversCol.AllRecords.Select(db => (db.RecordData as ExpServer)?.Id).ToArray()); // require some units to prevent changed
        }

        /// <summary>
        /// Reads the "redshift" endpoint of one server and replaces that server's part of
        /// redshiftCol.
        /// </summary>
        private async Task<(bool, string)> UpdateRedshiftColFromServerAsync(ExpServer serverRec, ComCollectionComposite redshiftCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            try
            {
                // no paging required according to API
                RestResponse response;
                {
                    var rest = new RestRequest { UriRelative = $@"servers/{serverRec.Id}/redshift" };
                    response = await connector.SendAsync(rest, cancel);
                }
                if (!response.IsOk)
                    return (false, response.ReasonPhrase ?? response.StatusCode.ToString());

                var members = response.Value["members"] as JArray;
                if (members == null)
                {
                    Log.Warn($"Failed to update Redshift from server '{serverRec.IpOrDnsName}'. Property 'members' not found\r\n {response.Value?.ToString(Formatting.Indented)}");
                    return (false, $"Failed to obtain error details from Cyleno Backup & Replication server '{serverRec.IpOrDnsName}'");
                }

                var redshift = members.
                    Select(src =>
                    {
                        var id = src.ToStringSafe("Id");

                        var rec = new ExpAwsRedshift
                        {
                            SourceData = src,
                            Id = id,
                            InfrastructureId = infrastructureId,
                            ServerId = serverRec.Id,
                            DisplayName = src.ToStringSafe("DisplayName") ?? string.Empty,
                            Size = src.ToLongSafe("Size"),
                            Region = src.ToStringSafe("Region") ?? string.Empty,
                            RegionCode = src.ToStringSafe("RegionCode") ?? string.Empty
                        };

                        if (string.IsNullOrWhiteSpace(rec.Id))
                        {
                            Log.Warn($"Received {rec.GetType().Name} without ID" +
                                $"\r\n{src.ToString(Formatting.Indented)}");
                            return null;
                        }

                        return rec;
                    }).
                    Where(db => db != null);

                var result = await redshiftCol.UpdateCollectionPart(serverRec.Id, redshift);
                return (redshiftCol.State == ECollectionState.Idle, string.Empty);
            }
            catch (Exception ex)
            {
                Log.Warn(ex, $"Failed to update Redshift from server '{serverRec.IpOrDnsName}'");
                return (false, ex.GetNormalMessage());
            }
        }

        /// <summary>
        /// Same loop and pruning pattern for Redshift Serverless records; the collection passed
        /// here is a separate argument from the one in UpdateRedshiftColAsync.
        /// </summary>
        public async Task UpdateRedshiftServerlessColAsync(ComCollectionComposite redshiftCol, ComCollectionDefault serversCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            var servers = CommonLoader.FilterOnlineServers(serversCol, Config); // This jobs don't work on unavailable servers

            foreach (var serverRec in servers)
            {
                // Update result even if VM collection fails
                await UpdateRedshiftServerlessColFromServerAsync(serverRec, redshiftCol, infrastructureId, connector, cancel);
            }

            await redshiftCol.RemoveNotPresentedPartsSafe(serversCol.AllRecords.Select(db => (db.RecordData as ExpServer)?.Id).ToArray()); // require some units to prevent changed
        }

        /// <summary>
        /// Reads the "redshiftServerless" endpoint; its log and error texts match the Redshift
        /// helper's, so only the caller's collection shows which kind failed.
        /// </summary>
        private async Task<(bool, string)> UpdateRedshiftServerlessColFromServerAsync(ExpServer serverRec, ComCollectionComposite redshiftCol,
            string infrastructureId, IRestConnector connector, CancellationToken cancel)
        {
            try
            {
                // no paging required according to API
                RestResponse response;
                {
                    var rest = new RestRequest { UriRelative = $@"servers/{serverRec.Id}/redshiftServerless" };
                    response = await connector.SendAsync(rest, cancel);
                }
                if (!response.IsOk)
                    return (false, response.ReasonPhrase ?? response.StatusCode.ToString());

                var members = response.Value["members"] as JArray;
                if (members == null)
                {
                    Log.Warn($"Failed to update Redshift from server '{serverRec.IpOrDnsName}'. Property 'members' not found\r\n {response.Value?.ToString(Formatting.Indented)}");
                    return (false, $"Failed to obtain error details from Cyleno Backup & Replication server '{serverRec.IpOrDnsName}'");
                }

                var redshift = members.
                    Select(src =>
                    {
                        var id = src.ToStringSafe("Id");

                        // Same fields as the Redshift record, including RegionCode, but stored as
                        // ExpAwsRedshiftServerless.
                        var rec = new ExpAwsRedshiftServerless
                        {
                            SourceData = src,
                            Id = id,
                            InfrastructureId = infrastructureId,
                            ServerId = serverRec.Id,
                            DisplayName = src.ToStringSafe("DisplayName") ?? string.Empty,
                            Size = src.ToLongSafe("Size"),
                            Region = src.ToStringSafe("Region") ?? string.Empty,
                            RegionCode = src.ToStringSafe("RegionCode") ?? string.Empty
                        };

                        if (string.IsNullOrWhiteSpace(rec.Id))
                        {
                            Log.Warn($"Received {rec.GetType().Name} without ID" +
                                $"\r\n{src.ToString(Formatting.Indented)}");
                            return null;
                        }

                        return rec;
                    }).
                    Where(db => db != null);

                // Success is judged by the collection being Idle after the part update, matching
                // the other per-server helpers.
                var result = await redshiftCol.UpdateCollectionPart(serverRec.Id, redshift);
                return (redshiftCol.State == ECollectionState.Idle, string.Empty);
            }
            catch (Exception ex)
            {
                // Logged with the exception; the message text is the same as in the Redshift
                // helper.
                Log.Warn(ex, $"Failed to update Redshift from server '{serverRec.IpOrDnsName}'");
                return (false, ex.GetNormalMessage());
            }
        }
    }
}
