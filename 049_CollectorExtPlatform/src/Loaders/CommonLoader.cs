/*
 * Static helpers for server loaders. They pick which servers to collect from and read the
 * platform's version over REST. They fetch one server's fileshares into that server's part of a
 * composite collection. Two methods carry a per-server stateId for incremental loads:
 * PrepareServerObjectsLoading adds the cached stateId to the request URL before the call, and
 * IsServerObjectsUptodate checks the response's stateId against it afterwards.
 */
using Collector.ExtPlatform.Connect_Structures;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Expander;
using Collector.ExtPlatform.Expander._Connect;
using Collector.ExtPlatform.Expander.UpdStructures;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Rest;
using Newtonsoft.Json.Linq;
using Serilog;
using MelneRio.Collector;
using Cyleno.StructuredLogging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Collector.ExtPlatform.Loaders
{
    class CommonLoader
    {
        /// <summary>
        /// Yields lazily and skips records whose RecordData is not an ExpServer;
        /// DebugForceCollectOfflineServer lets every ExpServer through regardless of state.
        /// </summary>
        public static IEnumerable<ExpServer> FilterOnlineServers(ComCollectionDefault serversCol, CollectorConfig config)
        {
            foreach (var s in serversCol.AllRecords)
            if (s.RecordData is ExpServer server)
            {
                var serverStateEnum = server.StateEnum;
                if (serverStateEnum == ServerStateEnum.Normal  ||  serverStateEnum == ServerStateEnum.UpdateExists  ||  
                    config.DebugForceCollectOfflineServer)
                {
                    yield return server;
                }
            }
        }
        /// <summary>
        /// Returns null on a non-OK status, a missing or unparsable version, or any exception; only
        /// the status and exception cases log a warning.
        /// </summary>
        public static async Task<ExpVersion> TryGetPlatfromServiceVersionAsync(IRestConnector connector, CancellationToken cancel, ILogger log)
        {
            using var logOp = log.Operation();
            try
            {
                var res = await connector.SendAsync(new RestRequest { UriRelative = "version" }, cancel);
                if (!res.IsOk)
                {
                    log.Warn($"Received {res.StatusCode} {res.ReasonPhrase}");
                    return null;
                }
                var result = new ExpVersion
                {
                    About = res.Value.ToStringSafe("about"),
                    Version = res.Value.ToVersionSafe("version"),
                };
                // The compact response JSON becomes the finish text of the logging operation,
                // which ends when logOp is disposed on return.
                logOp.FinishOperationText = res.Value?.ToString(Newtonsoft.Json.Formatting.None) ?? "";

                // A parsed response is still rejected when its version field gave no Version.
                return (result.Version != null) ? result : null;
            }
            catch (Exception ex)
            {
                log.Warn("GetPlatfromServiceVersion error: " + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Success means the collection reaches CheckCollected after the update, not merely that
        /// the request worked; args is appended straight after "/fileShares", so it must bring its
        /// own separator such as a leading "?".
        /// </summary>
        public static async Task<(bool Success, string Details)> UpdateFileshares(ILogger log, ExpServer serverRec, ComCollectionComposite fsCol, string infrastructureId, IRestConnector connector,
            CancellationToken cancel, string rootPropName, string args, Func<JToken, ExpFileshare> factory)
        {
            try
            {
                var res = await connector.SendAsync(new RestRequest
                {
                    UriRelative = "servers/" + serverRec.Id + "/fileShares" + args
                }, cancel);

                if (!res.IsOk)
                {
                    // Uses the status code text when the response carries no reason phrase.
                    return (false, res.ReasonPhrase ?? res.StatusCode.ToString());
                }

                var arr = res.Value[rootPropName] as JArray;
                if (arr == null)
                {
                    log.Warn($"Failed to update Fileshares from server '{serverRec.IpOrDnsName}'. Property '{rootPropName}' not found\r\n " +
                        $"{res.Value?.ToString(Newtonsoft.Json.Formatting.Indented)}");
                    return (false, $"Failed to obtain error details from Cyleno Backup & Replication server '{serverRec.IpOrDnsName}'");
                }

                // The Select is lazy, so factory runs only while UpdateCollectionPart enumerates
                // it; an item that throws, or has a blank Id, is dropped and the rest still load,
                // with only the blank-Id case logged.
                var files = arr.Select(src =>
                {
                    try
                    {
                        var fs = factory(src);
                        if (string.IsNullOrWhiteSpace(fs.Id))
                        {
                            log.Warn($"Received {fs.GetType().Name} without ID" +
                                $"\r\n{src.ToString(Newtonsoft.Json.Formatting.Indented)}");
                            return null;
                        }
                        return fs;
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }).Where(fs => fs != null);

                // The fileshares are stored under this server's Id, so each server updates its own
                // part of the composite collection.
                await fsCol.UpdateCollectionPart(serverRec.Id, files);
                return ((fsCol.State == ECollectionState.CheckCollected), string.Empty);
            }
            catch (Exception ex)
            {
                log.Warn(ex, $"Failed to update Fileshares from server '{serverRec.IpOrDnsName}'");
                return (false, ex.GetNormalMessage());
            }
        }
        /// <summary>
        /// Example: with "abc" stored for the server and stateIdParamName "stateId",
        /// "servers/1/objects" becomes "servers/1/objects?stateId=abc" and "x?a=1" becomes
        /// "x?a=1&amp;stateId=abc"; with no stored entry, oldStateId is null and url is unchanged.
        /// </summary>
        public static void PrepareServerObjectsLoading(string serverId, ConcurrentDictionary<string, string> stateIdByServer, string stateIdParamName, 
            ref string url, out string oldStateId)
        {
            // check stateId and add it to uri
            stateIdByServer.TryGetValue(serverId, out oldStateId);
            if (!string.IsNullOrEmpty(oldStateId))
            {
                url += (url.IndexOf('?') > 0) ? "&" : "?";
                url += (stateIdParamName + "=" + oldStateId);
            }
        }
        /// <summary>
        /// True only when the response has a non-empty stateId equal to oldStateId; a missing
        /// stateId returns false so objects reload, and newStateId is always set so the caller can
        /// keep it.
        /// </summary>
        public static bool IsServerObjectsUptodate(ILogger log, ExpServer serverRec, JToken responceStateId, string oldStateId, out string newStateId)
        {
            newStateId = responceStateId?.ToString();

            if (string.IsNullOrEmpty(newStateId))
            {
                log.Info($"Server {serverRec.IpOrDnsName} doesn't return stateId");
            }
            else if (newStateId == oldStateId)
            {
                log.Info($"Objects of server {serverRec.IpOrDnsName} are up-to-date");
                return true;
            }
            return false;
        }
    }
}
