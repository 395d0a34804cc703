/*
 * Reads every adminVM record and saves each VM under its parent vApp or vApp template in the
 * shared DataCreator. Parents must already be in the DataCreator, so this load has to run after
 * vApps and templates are saved; VMs whose parent is absent are skipped. When a record carries a
 * managed object reference, the VM also gets an object key built from that reference and the host
 * of the virtual center whose href matches the record's vc. Otherwise a warning is raised.
 */
using DataSets;

namespace Cyleno.Retriever.vCloud.Retrievers;

using Cyleno.Retriever.vCloud.Config;
using Cyleno.Retriever.vCloud.Properties;
using Cyleno.Retriever.vCloud.Utils;
using System.Text;
using Utilities;
using Cyleno.Retriever.vCloud.Infos;
using MelneRio.EvteTo.vCloud.Api;
using EvteTo.vCloud.Api.Schema;

public class VCloudVm
{
    private readonly VCloudNotificator _vCloudNotificator;
    private readonly VCloudConnection _connection;
    private readonly DataCreator _dataCreator;
    private readonly VCloudKeyGenerator _keyGenerator;
    private readonly CancellationToken _cancellationToken;

    public VCloudVm(VCloudRetrieverConfig config)
    {
        _vCloudNotificator = config.VCloudNotificator;
        _connection = config.Connection;
        _dataCreator = config.DataCreator;
        _keyGenerator = config.KeyGenerator;
        _cancellationToken = config.CancellationToken;
    }

    public async Task Load(IDictionary<string, VirtualCenterInfo> validVirtualCenters)
    {
        _vCloudNotificator.DoProgress(Resources.RetrievingVMs, 90);
        BaseLog.WriteInfo("Start to retrieve VMs from vApps...");

        IEnumerable<QueryResultAdminVMRecordType> allVms = await _connection.Client.QueryService
            .QueryAllRecordsAsync<QueryResultAdminVMRecordType>("adminVM", cancel: _cancellationToken);

        foreach (QueryResultAdminVMRecordType adminVmRecord in allVms)
        {
            if (adminVmRecord == null)
            {
                continue;
            }

            (string parentVmKey, string childVmKey, VIPropType vIPropType) = GetKeys(adminVmRecord);

            // Skips the VM when no object exists under the parent key, so no object or link is
            // created without its parent.
            if (_dataCreator.GetObjectByKey(parentVmKey) == null)
            {
                continue;
            }

            _dataCreator.AddObject(childVmKey, VIObjectType.vCloud_VirtualMachine, adminVmRecord.name);
            _dataCreator.AddProperty(childVmKey, VIPropType.Name, adminVmRecord.name);
            _dataCreator.AddLinkProperty(parentVmKey, childVmKey, vIPropType);

            if (adminVmRecord.moref != null)
            {
                foreach (VirtualCenterInfo info in validVirtualCenters.Values)
                {
                    // Compares the virtual center href with the record's vc exactly and
                    // case-sensitively, and the first match wins. When none matches, no object key
                    // is added and no warning is raised.
                    if (info.Href == adminVmRecord.vc)
                    {
                        string vmNameInVm = _keyGenerator.GetEvteToKey(adminVmRecord.moref, info.Creds.Host);
                        _dataCreator.AddProperty(childVmKey, VIPropType.EvteToObjectKey, vmNameInVm);
                        break;
                    }
                }
            }
            else
            {
                // Builds the warning detail, adding datastore and catalog names only when they are
                // present.
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("vmKey: " + (childVmKey ?? "null"));
                builder.AppendLine("parentKey: " + (parentVmKey ?? "null"));
                if (!string.IsNullOrEmpty(adminVmRecord.datastoreName))
                {
                    builder.AppendLine($"datastoreName: {adminVmRecord.datastoreName}");
                }

                if (!string.IsNullOrEmpty(adminVmRecord.catalogName))
                {
                    builder.AppendLine($"catalogName: {adminVmRecord.catalogName}");
                }

                string message = $"Failed to retrieve VM identifier for {adminVmRecord.name}" +
                    Environment.NewLine +
                    builder.ToString();

                _vCloudNotificator.DoWarning(message, _vCloudNotificator.LastPercent);
            }
        }

        BaseLog.WriteInfo("VMs saved.");
    }

    /// <summary>
    /// A record counts as a template VM only when both isVAppTemplateSpecified and isVAppTemplate
    /// are true. Its container is then keyed as a vApp template, the VM as a template VM, and the
    /// template link type is used. Every other record is treated as a VM inside a vApp.
    /// </summary>
    private (string parentVmKey, string childVmKey, VIPropType) GetKeys(QueryResultAdminVMRecordType adminVmRecord)
    {
        if (adminVmRecord.isVAppTemplateSpecified && adminVmRecord.isVAppTemplate)
        {
            return (
                _keyGenerator.GetVAppTemplateKey(adminVmRecord.container),
                _keyGenerator.GetTemplateVmKey(adminVmRecord.href),
                VIPropType._LINK_vCloud_TemplateVApp_
            );
        }

        return (
             _keyGenerator.GetVAppKey(adminVmRecord.container),
             _keyGenerator.GetVmKey(adminVmRecord.href),
             VIPropType._LINK_vCloud_vApp_
        );
    }
}
