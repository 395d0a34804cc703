namespace Cyleno.Retriever.vCloud;

using Cyleno.Retriever.vCloud.Config;
using Cyleno.Retriever.vCloud.Infos;
using Cyleno.Retriever.vCloud.Properties;
using Cyleno.Retriever.vCloud.Retrievers;
using Cyleno.Retriever.vCloud.Utils;
using DataSets;
using Utilities;

/// <summary>
/// Collects the inventory of one vCloud Director server into a DataCreator: the server, organizations, their VDCs
/// and users, provider VDCs, the vCenters it uses, vApps and VMs, in the order of their progress steps.
/// </summary>
public class VCloudDataRetriever : IDisposable
{
    private readonly VCloudConnection _connection;
    private readonly VCloudNotificator _notificator;
    private readonly CancellationToken _cancellationToken;

    public VCloudDataRetriever(VCloudConnectionConfig connectionConfig, ProgressEventHandler progressHandler,
        ProgressEventHandler warningHandler, CancellationToken cancellationToken)
    {
        _connection = new VCloudConnection(connectionConfig);
        _notificator = new VCloudNotificator(progressHandler, warningHandler);
        _cancellationToken = cancellationToken;
    }

    public Task Connect()
    {
        return _connection.Connect(_cancellationToken);
    }

    /// <summary>
    /// The vCloud VMs are matched to the vCenters among the given EvteTo hosts.
    /// </summary>
    public async Task<RetrieveResultInfo> Retrieve(List<WmWareHostInfo> wmWareHosts)
    {
        _notificator.DoProgress(Resources.RetrievingVCD, 10);
        var keyGenerator = new VCloudKeyGenerator(_connection.HostName);
        var dataCreator = new DataCreator();
        var config = new VCloudRetrieverConfig(_notificator, _connection, dataCreator, keyGenerator, _cancellationToken);

        var root = new RootObjectInfo(_connection.HostName, keyGenerator.GetVcdKey());
        dataCreator.AddObject(root.Key, VIObjectType.vCloud_VCD, root.Name);

        var organizations = await new VCloudOrganization(config).Load(root);
        var organizationVdcs = await new VCloudOrganizationVdc(config).Load();
        await new VCloudUser(config).Load(organizations);
        await new VCloudProviderVdc(config).Load();
        var virtualCenters = await new VCloudVc(config).Load(root, wmWareHosts);
        await new VCloudVApp(config).Load(root, organizationVdcs);
        await new VCloudVm(config).Load(virtualCenters);

        return new RetrieveResultInfo(root, dataCreator);
    }

    public void Dispose()
    {
        _connection.Dispose();
    }
}
