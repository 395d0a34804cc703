/*
 * Finds the virtual centers registered in vCloud, keeps those matching a known host list, and
 * saves them as VC objects linked to the root. Load fetches every virtual center reference through
 * the extension service and resolves each one to a VimServerType. It then matches them by host
 * name or instance UUID and rebuilds each match with the connection's own username and password.
 * The result is keyed by instance UUID and is returned after SaveVCenters writes one VC object per
 * entry.
 */
using DataSets;

namespace Cyleno.Retriever.vCloud.Retrievers;

using System.Text;
using Config;
using Utilities;
using Infos;
using Properties;
using Utils;
using EvteTo.vCloud.Api.Schema;
using EvteTo.vCloud.Api.Schema.Extension;
using Query = MelneRio.EvteTo.vCloud.Api.Query;
using MelneRio.EvteTo.vCloud.Api;

public class VCloudVc
{
    private readonly VCloudNotificator _vCloudNotificator;
    private readonly VCloudConnection _connection;
    private readonly DataCreator _dataCreator;
    private readonly VCloudKeyGenerator _keyGenerator;
    private readonly CancellationToken _cancellationToken;

    public VCloudVc(VCloudRetrieverConfig config)
    {
        _vCloudNotificator = config.VCloudNotificator;
        _dataCreator = config.DataCreator;
        _keyGenerator = config.KeyGenerator;
        _connection = config.Connection;
        _cancellationToken = config.CancellationToken;
    }

    /// <summary>
    /// Progress is reported only inside SaveVCenters, at 70 percent, after the fetch and matching
    /// have finished.
    /// </summary>
    public async Task<IDictionary<string, VirtualCenterInfo>> Load(
        RootObjectInfo rootObjectInfo, List<WmWareHostInfo> wmWareHosts)
    {
        BaseLog.WriteInfo("Start to retrieve VCenters...");

        List<VirtualCenterInfo> cloudVcs = await GetVCloudVc();
        IDictionary<string, VirtualCenterInfo> vcs = MatchVCloudVcs(wmWareHosts, cloudVcs, _connection.Username, _connection.Password);

        SaveVCenters(rootObjectInfo, vcs);
        BaseLog.WriteInfo("Complete. Saving VCenters...");
        return vcs;
    }

    /// <summary>
    /// Can also be called with a dictionary built elsewhere. Each entry becomes a VC object keyed
    /// by its href and named by its host, with its instance UUID, an object key built from the
    /// host, and an aggregate link under the root.
    /// </summary>
    public void SaveVCenters(
        RootObjectInfo rootObjectInfo, IDictionary<string, VirtualCenterInfo> virtualCenterInfos)
    {
        _vCloudNotificator.DoProgress(Resources.RetrievingVCenters, 70);
        BaseLog.WriteInfo("Saving VCenters...");

        StringBuilder vcSb = new StringBuilder();
        foreach (VirtualCenterInfo info in virtualCenterInfos.Values)
        {
            vcSb.AppendLine($"VC host: {info.Creds.Host}; href: {info.Href}; uuid: {info.InstanceUuid}.");

            string vcKey = _keyGenerator.GetVcKey(info.Href);
            string hostLink = $"{info.Creds.Host}_{info.Creds.Host}";

            _dataCreator.AddObject(vcKey, VIObjectType.VC, info.Creds.Host);
            _dataCreator.AddProperty(vcKey, VIPropType.instanceUuid, info.InstanceUuid);
            _dataCreator.AddProperty(vcKey, VIPropType.EvteToObjectKey, hostLink);
            _dataCreator.AddLinkProperty(rootObjectInfo.Key, vcKey, VIPropType._LINK_vCloudVcd_Aggregate_);
        }

        // All entries are written as one log message after the loop.
        BaseLog.WriteInfo(vcSb.ToString());
    }

    /// <summary>
    /// A reference that fails to resolve is logged with its href, name and type and left out, so
    /// the list can be shorter than the reference count.
    /// </summary>
    private async Task<List<VirtualCenterInfo>> GetVCloudVc()
    {
        VirtualCenterReferences virtualCenterReference =
            await _connection.ExtensionService.GetVirtualCenterReference(_cancellationToken);
        ReferenceType[] references = virtualCenterReference.Reference.ToArray();

        List<VirtualCenterInfo> result = new List<VirtualCenterInfo>(references.Length);

        foreach (ReferenceType reference in references)
        {
            try
            {
                VimServerType vimServer = await _connection.Client
                    .GetResourceByReferenceAsync<VimServerType>(reference, _cancellationToken);

                VirtualCenterInfo jsonModel = new VirtualCenterInfo(vimServer);

                result.Add(jsonModel);
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(
                    "Failed to retrieve VirtualCenter by reference:" +
                    $"{Environment.NewLine}Href: {reference.href ?? "null"}" +
                    $"{Environment.NewLine}Name: {reference.name ?? "null"}" +
                    $"{Environment.NewLine}Type: {reference.type ?? "null"}", ex);
            }
        }

        return result;
    }

    /// <summary>
    /// A virtual center is kept when any entry in wmWareHosts has the same non-empty host name,
    /// ignoring case, or the same non-empty instance UUID, compared ordinally. Unmatched virtual
    /// centers are only logged as warnings.
    /// </summary>
    private IDictionary<string, VirtualCenterInfo> MatchVCloudVcs(
        List<WmWareHostInfo> wmWareHosts,
        List<VirtualCenterInfo> virtualCenters,
        string username,
        string password)
    {
        IDictionary<string, VirtualCenterInfo> result = new Dictionary<string, VirtualCenterInfo>();
        if (virtualCenters == null || virtualCenters.Count == 0)
        {
            BaseLog.WriteInfo("vCloudVCsMatcher : Nothing to match");
            return result;
        }

        BaseLog.WriteInfo("Matching vCloud VCs with EvteTo Servers from Database...");
        const StringComparison stringComparison = StringComparison.InvariantCultureIgnoreCase;
        foreach (VirtualCenterInfo cloudVc in virtualCenters)
        {
            string host = cloudVc.Creds.Host;
            int port = cloudVc.Creds.Port;

            if (wmWareHosts.Any(h => (!string.IsNullOrEmpty(h.Host)
                    && string.Equals(h.Host, host, stringComparison))
                || (!string.IsNullOrEmpty(h.InstanceUuid)
                    && string.Equals(h.InstanceUuid, cloudVc.InstanceUuid, StringComparison.Ordinal))))
            {
                // The stored copy keeps host, port, href and UUID but takes the supplied
                // credentials. Two virtual centers with the same instance UUID make Dictionary.Add
                // throw.
                result.Add(cloudVc.InstanceUuid, new VirtualCenterInfo(host, port, username, password, cloudVc.Href, cloudVc.InstanceUuid));
            }
            else
            {
                BaseLog.WriteWarn($"Server '{host}' was found in VCD but was not added to reporter tasks");
            }
        }

        return result;
    }
}
