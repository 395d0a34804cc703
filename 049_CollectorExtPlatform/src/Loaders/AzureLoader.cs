/*
 * Loads Azure inventory from a REST connector into collector collections: servers and their VMs,
 * databases, file shares and Cosmos databases. GetServersAndVmsAsync reads the server list, loads
 * VMs for each server, and writes any per-server VM failure onto that server record before the
 * server collection is committed. The other public methods read servers back from that server
 * collection, so it must be filled first. They query only the servers
 * CommonLoader.FilterOnlineServers returns and store results as one collection part per server id.
 * Each pass then removes parts whose server id is gone, and VM loading keeps a per-server token
 * between calls.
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
using MelneRio.Enums;
using Cyleno.StructuredLogging;
using MelneRio.Collector;

namespace Collector.ExtPlatform.Loaders;

public class AzureLoader
{
    /// <summary>
    /// Query parameter name under which CommonLoader.PrepareServerObjectsLoading may send the
    /// stored token for a server's VM request.
    /// </summary>
    private const string _stateIdParamName = "cacheToken";
    /// <summary>
    /// Response property read to learn the server's current token, which is compared with the
    /// stored one.
    /// </summary>
    private const string _stateIdResultName = "cacheToken";

    /// <summary>
    /// Maps server id to the last token accepted for that server's VM list. An entry is written
    /// only after a VM part update completes, and removed when loading throws. The concurrent
    /// dictionary tolerates overlapping calls on one loader.
    /// </summary>
    private readonly ConcurrentDictionary<string, string> _vmStateIdsByServer = new ConcurrentDictionary<string, string>();

    public AzureLoader(CollectorConfig config, ILogger log)
    {
        Config = config;
        // Tags every log entry from this loader with the class name as its source context.
        Log = log.ForSourceContext(GetType().Name);
    }

    private CollectorConfig Config { get; }
    private ILogger Log { get; }

    /// <summary>
    /// Returns true only if both collections end in the Initialized state. On a failed or malformed
    /// server response, both collections get the same fail description and no VM request is sent.
    /// </summary>
    public async Task<bool> GetServersAndVmsAsync(ComCollectionDefault serversCol, ComCollectionComposite vmCol, string infrastructureId, IRestConnector connector, CancellationToken cancel)
    {
        using var ctx = Log.Operation("Get Azure Servers and VMs");

        var response = await connector.SendAsync(new RestRequest {UriRelative = "servers"}, cancel);
        if (!response.IsOk)
        {
            serversCol.SetFailState($"Received {response.StatusCode} {response.ReasonPhrase}");
            vmCol.SetFailState(serversCol.StateDescription);
            return false;
        }

        // A missing "results" property, or one that is not an array, is treated as a failed
        // response.
        if (!(response.Value["results"] is JArray value))
        {
            serversCol.SetFailState("Property 'results' not found");
            vmCol.SetFailState(serversCol.StateDescription);

            Log.Warn("Failed to parse response - Property 'results' not found");
            Log.Verbose(() => $"Received \r\n{response.Value?.ToString(Formatting.Indented)}");
            return false;
        }

        // Builds one ExpServer per array item. The id comes from the "Tag" string or, if that is
        // absent, from the "value" field of a "Tag" object; "credentialTag" is read the same way.
        // Items without an id are logged and dropped, so they reach neither collection.
        var servers = value
            .Select(src =>
            {
                var m = new ExpServer
                {
                    SourceData = src,
                    Id = src.ToStringSafe("Tag") ?? src.ToSubObjectSafe("Tag")?.ToStringSafe("value"),
                    InfrastructureId = infrastructureId,
                    CredentialsTag = src.ToStringSafe("credentialTag") ?? src.ToSubObjectSafe("credentialTag")?.ToStringSafe("value") ?? string.Empty,
                    Description = src.ToStringSafe("Description") ?? string.Empty,
                    IpOrDnsName = src.ToStringSafe("IpOrDnsName") ?? string.Empty,
                    Port = src.ToIntSafe("Port") ?? default,
                    Version = src.ToStringSafe("Version") ?? string.Empty,
                    StateEnum = src.TryGetStringEnum<ServerStateEnum>("Status", out ServerStateEnum val) ? val : default, //NOSONAR
                    State = src.ToStringSafe("Status") ?? string.Empty,
                    StateDescription = string.Empty
                };

                // A whitespace-only id counts as missing, the same as null.
                if (string.IsNullOrWhiteSpace(m.Id))
                {
                    Log.Warn($"Failed to parse response. Received {m.GetType().Name} without ID");
                    Log.Verbose(() => $"Received \r\n{src.ToString(Formatting.Indented)}");
                    return null;
                }

                // Checked first so the indented JSON is only built when verbose output is on.
                if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                {
                    Log.Verbose($"Received {m.GetType().Name} {m.ToJson(Formatting.Indented)}");
                }
                return m;
            })
            .Where(m => m != null)
            .ToList();

        // Servers are handled one after another, so VM requests are never sent in parallel.
        foreach (var serverRec in servers)
        {
            // The raw Status text is parsed again, case-sensitively. If it does not parse, the VM
            // update still runs. If it parses, only Unknown and UpdateExists let it proceed. For
            // example, "UpdateExists" loads VMs, while any other named state skips this server.
            if (Enum.TryParse(serverRec.State, out ServerStateEnum state))
            {
                bool shouldUpdateVMs = state == ServerStateEnum.Unknown ||
                    state == ServerStateEnum.UpdateExists;

                if (!shouldUpdateVMs)
                {
                    Log.Warn($"Server \"{serverRec.IpOrDnsName}\" [{serverRec.Id}] has state {state}. Skipping." +
                        $" The state of VMs from this server will not be updated.");
                    continue;
                }
            }

            // The description is empty when the VM list was unchanged or the update succeeded.
            // Only a false result with a non-empty description marks the server Failed. A false
            // result with an empty description, which comes from the VM collection not being
            // Initialized, leaves the server state alone.
            var (updated, description) = await UpdateVMsFromServerAsync(serverRec, vmCol, infrastructureId, connector, cancel);
            if (!updated && !string.IsNullOrWhiteSpace(description))
            {
                serverRec.StateEnum = ServerStateEnum.Failed;
                serverRec.StateDescription = description;
            }
        }

        // Servers are committed after the VM loop, so failures set there are stored with the
        // records. Stale VM parts are pruned only when this commit reports success.
        if (await serversCol.UpdateCollection(servers))
        {
            try
            {
                // Keeps only VM parts keyed by ids of servers in this response, including servers
                // skipped for their state. A failure here is logged and does not change the return
                // value.
                await vmCol.RemoveNotPresentedParts(servers.Select(m => m.Id).ToArray());
            }
            catch (Exception e)
            {
                Log.Warn(e, "Failed to remove old servers");
            }
        }

        return serversCol.State == ECollectionState.Initialized && vmCol.State == ECollectionState.Initialized;
    }

    /// <summary>
    /// Turns a lowercase region id into its display name, for example "westeurope" becomes "West
    /// Europe". Unknown ids, including the empty string, are returned unchanged.
    /// </summary>
    private string FindUserFriendlyRegionName(string regionId)
    {
        return regionId switch
        {
            "southafricanorth" => "South Africa North",
            "southafricawest" => "South Africa West",
            "eastasia" => "East Asia",
            "southeastasia" => "Southeast Asia",
            "australiacentral" => "Australia Central",
            "australiacentral2" => "Australia Central 2",
            "australiaeast" => "Australia East",
            "australiasoutheast" => "Australia Southeast",
            "austriaeast" => "Austria East",
            "usdodcentral" => "US DoD Central",
            "usdodeast" => "US DoD East",
            "usgovarizona" => "US Gov Arizona",
            "usgovtexas" => "US Gov Texas",
            "usgovvirginia" => "US Gov Virginia",
            "usseceast" => "US Sec East",
            "ussecwest" => "US Sec West",
            "ussecwestcentral" => "US Sec West Central",
            "belgiumcentral" => "Belgium Central",
            "brazilsouth" => "Brazil South",
            "brazilsoutheast" => "Brazil Southeast",
            "canadacentral" => "Canada Central",
            "canadaeast" => "Canada East",
            "chilecentral" => "Chile Central",
            "chinaeast" => "China East",
            "chinaeast2" => "China East 2",
            "chinaeast3" => "China East 3",
            "chinanorth" => "China North",
            "chinanorth2" => "China North 2",
            "chinanorth3" => "China North 3",
            "denmarkeast" => "Denmark East",
            "northeurope" => "North Europe",
            "westeurope" => "West Europe",
            "francecentral" => "France Central",
            "francesouth" => "France South",
            "germanynorth" => "Germany North",
            "germanywestcentral" => "Germany West Central",
            "greececentral" => "Greece Central",
            "centralindia" => "Central India",
            "southindia" => "South India",
            "westindia" => "West India",
            "indonesiacentral" => "Indonesia Central",
            "israelcentral" => "Israel Central",
            "italynorth" => "Italy North",
            "japaneast" => "Japan East",
            "japanwest" => "Japan West",
            "koreacentral" => "Korea Central",
            "koreasouth" => "Korea South",
            "malaysiawest" => "Malaysia West",
            "mexicocentral" => "Mexico Central",
            "newzealandnorth" => "New Zealand North",
            "norwayeast" => "Norway East",
            "norwaywest" => "Norway West",
            "polandcentral" => "Poland Central",
            "qatarcentral" => "Qatar Central",
            "spaincentral" => "Spain Central",
            "swedencentral" => "Sweden Central",
            "swedensouth" => "Sweden South",
            "switzerlandnorth" => "Switzerland North",
            "switzerlandwest" => "Switzerland West",
            "taiwannorth" => "Taiwan North",
            "uaecentral" => "UAE Central",
            "uaenorth" => "UAE North",
            "uksouth" => "UK South",
            "ukwest" => "UK West",
            "centralus" => "Central US",
            "eastus" => "East US",
            "eastus2" => "East US 2",
            "eastus3" => "East US 3",
            "northcentralus" => "North Central US",
            "southcentralus" => "South Central US",
            "westcentralus" => "West Central US",
            "westus" => "West US",
            "westus2" => "West US 2",
            "westus3" => "West US 3",
            _ => regionId,
        };
    }

    /// <summary>
    /// Returns (success, failure description). The description is empty on success, on an unchanged
    /// list, and when the collection ends up not Initialized.
    /// </summary>
    private async Task<(bool, string)> UpdateVMsFromServerAsync(ExpServer serverRec, ComCollectionComposite vmCol, string infrastructureId,
        IRestConnector connector, CancellationToken cancel)
    {
        try
        {
            // Asks for VMs from protected regions. The URI goes to the helper by ref, and the
            // helper also reports the token currently stored for this server.
            string uriRelative = $"servers/{serverRec.Id}/virtualmachines?fromProtectedRegions=true";
            CommonLoader.PrepareServerObjectsLoading(serverRec.Id, _vmStateIdsByServer, _stateIdParamName, ref uriRelative, out string currentStateId);

            var response = await connector.SendAsync(new RestRequest { UriRelative = uriRelative }, cancel);

            if (!response.IsOk)
            {
                Log.Warn($"Unable to update VMs from server '{serverRec.IpOrDnsName}'. {response.ReasonPhrase}");
                return (false, response.ReasonPhrase ?? response.StatusCode.ToString());
            }

            // When this returns true, the server's VM part is not touched and the result counts as
            // success. knownStateId receives the token that is saved after a successful update.
            if (CommonLoader.IsServerObjectsUptodate(Log, serverRec, response.Value[_stateIdResultName], currentStateId, out string knownStateId))
            {
                return (true, string.Empty);
            }

            if (!(response.Value["results"] is JArray jVMs))
            {
                Log.Warn($"Failed to update VMs from server '{serverRec.IpOrDnsName}'. Property 'results' not found\r\n" +
                    $"{response.Value?.ToString(Formatting.Indented)}");
                return (false, $"Failed to obtain error details from Cyleno Backup & Replication  server '{serverRec.IpOrDnsName}'");
            }

            var vms = jVMs.Select(src =>
                {
                    // Joins dnsName, publicIP and privateIP with ";" and skips empty values. For
                    // example, with only dnsName and privateIP present the result is
                    // "<dnsName>;<privateIP>", and with none present it is an empty string.
                    var ipAddresses = string.Join(";", (new string[] {
                        src.ToStringSafe("dnsName"),
                        src.ToStringSafe("publicIP"),
                        src.ToStringSafe("privateIP") }
                    ).Where(s => !string.IsNullOrWhiteSpace(s)));

                    var m = new ExpVm
                    {
                        SourceData = src,
                        Id = src.ToStringSafe("Id"),
                        InfrastructureId = infrastructureId,
                        DisplayUid = src.ToStringSafe("azureID") ?? string.Empty,
                        DisplayName = src.ToStringSafe("name") ?? string.Empty,
                        Size = (src.ToLongSafe("totalSizeInGB") ?? default) * 1024 * 1024 * 1024,
                        IpAddresses = ipAddresses,
                        Region = FindUserFriendlyRegionName(src.ToStringSafe("regionName") ?? string.Empty)
                    };

                    if (string.IsNullOrWhiteSpace(m.Id))
                    {
                        Log.Warn($"Failed to parse response. Received {m.GetType().Name} without ID");
                        Log.Verbose(() => $"Received \r\n{src.ToString(Formatting.Indented)}");
                        return null;
                    }
                    return m;
                })
                .Where(m => m != null)
                .ToList();

            // Replaces only this server's part of the VM collection.
            await vmCol.UpdateCollectionPart(serverRec.Id, vms);
            // The token is saved only after the part update returns. An empty token leaves the old
            // entry in place.
            if (!string.IsNullOrEmpty(knownStateId))
            {
                _vmStateIdsByServer[serverRec.Id] = knownStateId;
            }
            return (vmCol.State == ECollectionState.Initialized, string.Empty);
        }
        catch (Exception e)
        {
            // Drops the stored token, so the next call for this server starts without one.
            _vmStateIdsByServer.TryRemove(serverRec.Id, out _);
            Log.Warn(e, $"Failed to update VMs from server '{serverRec.IpOrDnsName}'");
            return (false, e.GetNormalMessage());
        }
    }

    /// <summary>
    /// The per-server results are ignored here, so failures show only in the log and the collection
    /// state. Pruning uses every server record, not just online ones. An offline server therefore
    /// keeps its previous database part, while a removed server loses it.
    /// </summary>
    public async Task UpdateDatabasesAsync(ComCollectionComposite dbCol, ComCollectionDefault serversCol, string infrastructureId, IRestConnector connector, CancellationToken cancel)
    {
        foreach (var serverRec in CommonLoader.FilterOnlineServers(serversCol, Config))
        {
            await UpdateDatabasesFromServerAsync(serverRec, dbCol, infrastructureId, connector, cancel);
        }

        // Records whose data is not an ExpServer give null ids in the keep list.
        await dbCol.RemoveNotPresentedPartsSafe(serversCol.AllRecords
            .Select(db => (db.RecordData as ExpServer)?.Id)
            .ToArray());
    }

    /// <summary>
    /// Databases carry no token, so the full list is fetched and replaced each time. Unlike the VM
    /// path, a non-OK response is returned without a log entry.
    /// </summary>
    private async Task<(bool, string)> UpdateDatabasesFromServerAsync(ExpServer serverRec, ComCollectionComposite dbCol, string infrastructureId,
        IRestConnector connector, CancellationToken cancel)
    {
        try
        {
            var response = await connector.SendAsync(new RestRequest { UriRelative = $"servers/{serverRec.Id}/databases?fromProtectedRegions=true" }, cancel);

            if (!response.IsOk)
            {
                return (false, response.ReasonPhrase ?? response.StatusCode.ToString());
            }

            if (!(response.Value["results"] is JArray jDbs))
            {
                Log.Warn($"Failed to update Databases from server '{serverRec.IpOrDnsName}'. Property 'results' not found\r\n" +
                    $"{response.Value?.ToString(Formatting.Indented)}");
                return (false, $"Failed to obtain error details from Cyleno Backup & Replication server '{serverRec.IpOrDnsName}'");
            }

            var dbs = jDbs.Select(src =>
                {
                    var m = new ExpDatabase
                    {
                        SourceData = src,
                        Id = src.ToStringSafe("Id"),
                        InfrastructureId = infrastructureId,
                        DisplayUid = src.ToStringSafe("resourceId") ?? string.Empty,
                        DisplayName = src.ToStringSafe("name") ?? string.Empty,
                        Size = (src.ToLongSafe("sizeInMb") ?? default) * 1024 * 1024,
                        Region = FindUserFriendlyRegionName(src.ToStringSafe("regionId") ?? string.Empty),
                        Engine = src.ToStringSafe("engineType") ?? string.Empty,
                        Status = src.ToEnumSafe<BpExpDatabaseStatus>("status") ?? (BpExpDatabaseStatus)(-1),
                        Type = src.ToEnumSafe<BpExpDatabaseType>("databaseType") ?? BpExpDatabaseType.DbAsAService,
                        ServerName = src.ToStringSafe("ServerName") ?? string.Empty
                    };

                    if (string.IsNullOrWhiteSpace(m.Id))
                    {
                        Log.Warn($"Failed to parse response. Received {m.GetType().Name} without ID");
                        Log.Verbose(() => $"Received \r\n{src.ToString(Formatting.Indented)}");
                        return null;
                    }
                    return m;
                })
                .Where(m => m != null)
                .ToList();

            await dbCol.UpdateCollectionPart(serverRec.Id, dbs);
            return (dbCol.State == ECollectionState.Initialized, string.Empty);
        }
        catch (Exception e)
        {
            Log.Warn(e, $"Failed to update Databases from server '{serverRec.IpOrDnsName}'");
            return (false, e.GetNormalMessage());
        }
    }

    /// <summary>
    /// Same flow as UpdateDatabasesAsync: one request per online server, then pruning of parts for
    /// server ids no longer in the server collection.
    /// </summary>
    public async Task UpdateFilesharesAsync(ComCollectionComposite fsCol, ComCollectionDefault serversCol, string infrastructureId, IRestConnector connector, CancellationToken cancel)
    {
        foreach (var serverRec in CommonLoader.FilterOnlineServers(serversCol, Config))
        {
            await UpdateFilesharesFromServerAsync(serverRec, fsCol, infrastructureId, connector, cancel);
        }

        await fsCol.RemoveNotPresentedPartsSafe(serversCol.AllRecords
            .Select(db => (db.RecordData as ExpServer)?.Id)
            .ToArray());
    }

    /// <summary>
    /// Delegates request, parsing and part update to CommonLoader.UpdateFileshares. It passes the
    /// array property name, the query suffix and a factory for each item.
    /// </summary>
    private async Task<(bool, string)> UpdateFilesharesFromServerAsync(ExpServer serverRec, ComCollectionComposite fsCol, string infrastructureId,
        IRestConnector connector, CancellationToken cancel)
    {
        return await CommonLoader.UpdateFileshares(Log, serverRec, fsCol, infrastructureId, connector, cancel, 
            "results", "?fromProtectedRegions=true", (src) => new ExpFileshare
            {
                SourceData = src,
                Id = src.ToStringSafe("Id"),
                InfrastructureId = infrastructureId,
                DisplayUid = src.ToStringSafe("azureId") ?? string.Empty,
                DisplayName = src.ToStringSafe("name") ?? string.Empty,
                Size = src.ToLongSafe("size") ?? default,
                Region = src.ToStringSafe("regionDisplayName") ?? string.Empty
            });
    }

    /// <summary>
    /// Same flow as the database and file share methods, applied to the Cosmos collection.
    /// </summary>
    public async Task UpdateCosmosDatabasesAsync(ComCollectionComposite cosmosDbCol, ComCollectionDefault serversCol, string infrastructureId, IRestConnector connector, CancellationToken cancel)
    {
        foreach (var serverRec in CommonLoader.FilterOnlineServers(serversCol, Config))
        {
            await UpdateCosmosDatabasesFromServerAsync(serverRec, cosmosDbCol, infrastructureId, connector, cancel);
        }

        await cosmosDbCol.RemoveNotPresentedPartsSafe(serversCol.AllRecords
            .Select(db => (db.RecordData as ExpServer)?.Id)
            .ToArray());
    }

    private async Task<(bool, string)> UpdateCosmosDatabasesFromServerAsync(ExpServer serverRec, ComCollectionComposite cosmosDbCol, string infrastructureId,
        IRestConnector connector, CancellationToken cancel)
    {
        try
        {
            // This request has no protected-regions query, unlike the database and file share
            // requests.
            var response = await connector.SendAsync(new RestRequest { UriRelative = $"servers/{serverRec.Id}/cosmosDbs" }, cancel);

            if (!response.IsOk)
            {
                return (false, response.ReasonPhrase ?? response.StatusCode.ToString());
            }

            if (!(response.Value["results"] is JArray jDbs))
            {
                Log.Warn($"Failed to update Cosmos Databases from server '{serverRec.IpOrDnsName}'. Property 'members' not found\r\n " +
                    $"{response.Value?.ToString(Formatting.Indented)}");
                return (false, $"Failed to obtain error details from Cyleno Backup & Replication server '{serverRec.IpOrDnsName}'");
            }

            // No ToList is called here, so the query is lazy. Parsing and the missing-id warnings
            // run when UpdateCollectionPart enumerates the sequence, and again on every
            // enumeration.
            var dbs = jDbs.Select(src =>
                {
                    var id = src.ToStringSafe("Id");
                    var m = new ExpAzureCosmosDatabase
                    {
                        SourceData = src,
                        Id = id,
                        InfrastructureId = infrastructureId,
                        ServerId = serverRec.Id,
                        DisplayName = src.ToStringSafe("name") ?? string.Empty,
                        DisplayUid = src.ToStringSafe("azureId") ?? string.Empty,
                        Status = src.ToStringSafe("status") ?? string.Empty,
                        AccountType = src.ToStringSafe("accountType") ?? string.Empty,
                        LatestRestorableTimestamp = src.ToDateTimeSafe("latestRestorableTimestamp"),
                        SourceSize = src.ToLongSafe("sourceSizeBytes"),
                        SubscriptionId=src.ToStringSafe("subscriptionId"),
                        RegionId = src.ToStringSafe("regionId") ?? string.Empty,
                        RegionDisplayName = src.ToStringSafe("regionDisplayName") ?? string.Empty,
                        PostgresVersion=src.ToStringSafe("postgresVersion")??string.Empty
                    };

                    if (string.IsNullOrWhiteSpace(m.Id))
                    {
                        Log.Warn($"Received {m.GetType().Name} without ID" +
                            $"\r\n{src.ToString(Formatting.Indented)}");
                        return null;
                    }
                    return m;
                })
                .Where(m => m != null);

            // Replaces this server's Cosmos part. A failure while enumerating the lazy sequence
            // surfaces here and is caught below.
            await cosmosDbCol.UpdateCollectionPart(serverRec.Id, dbs);
            return (cosmosDbCol.State == ECollectionState.Initialized, string.Empty);
        }
        catch (Exception e)
        {
            Log.Warn(e, $"Failed to update Cosmos Databases from server '{serverRec.IpOrDnsName}'");
            return (false, e.GetNormalMessage());
        }
    }
}
