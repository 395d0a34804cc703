/*
 * Reads vApps from a vCloud connection and records each one in the shared DataCreator as a
 * vCloud_vApp object, with its name, query-record properties, lease settings and a parent link.
 * Load chooses between two paths based on a registry setting. One path walks each organization
 * VDC's vApp resource entities and queries a record for each vApp. The other queries all adminVApp
 * records at once and then fetches each full vApp. Both paths end in SaveLinks, which links the
 * vApp to its organization VDC key or, when none is known, to the root. Failures fetching a vApp
 * or its lease settings are logged, and the vApp is kept with whatever data was gathered.
 */
using DataSets;

namespace Cyleno.Retriever.vCloud.Retrievers;

using System.Xml;
using Config;
using Utilities;
using Cyleno.Retriever.vCloud.Infos;
using Cyleno.Retriever.vCloud.Properties;
using Cyleno.Retriever.vCloud.Utils;
using EvteTo.vCloud.Api.Schema;
using EvteTo.vCloud.Api.Schema.Ovf.Envelope;
using DataSets;
using MelneRio.EvteTo.vCloud.Api;

public class VCloudVApp
{
    private readonly VCloudNotificator _vCloudNotificator;
    private readonly VCloudConnection _connection;
    private readonly DataCreator _dataCreator;
    private readonly VCloudKeyGenerator _keyGenerator;
    private readonly CancellationToken _cancellationToken;

    /// <summary>
    /// Maps extra XML attribute names on a vApp record to property types, ignoring case. For
    /// example, an attribute NUMBEROFCPUS with value 4 becomes a numCpu property of "4".
    /// </summary>
    private static readonly IDictionary<string, VIPropType> AttributeTypes = new Dictionary<string, VIPropType>(StringComparer.InvariantCultureIgnoreCase)
    {
        { "cpuAllocationInMhz", VIPropType.cpuAllocationMhz },
        { "numberOfCpus", VIPropType.numCpu },
        { "autoUndeployDate", VIPropType.autoUndeployDate },
        { "autoDeleteDate", VIPropType.autoDeleteDate },
    };

    public VCloudVApp(VCloudRetrieverConfig config)
    {
        _vCloudNotificator = config.VCloudNotificator;
        _connection = config.Connection;
        _dataCreator = config.DataCreator;
        _keyGenerator = config.KeyGenerator;
        _cancellationToken = config.CancellationToken;
    }

    /// <summary>
    /// Reports 80 percent progress and then delegates. organizationsVdc is used only by the per-VDC
    /// path; the query path ignores it.
    /// </summary>
    public async Task Load(
        RootObjectInfo root,
        List<VdcType> organizationsVdc)
    {
        _vCloudNotificator.DoProgress(Resources.RetrievingVApps, 80);
        BaseLog.WriteInfo("Start to retrieve VApps...");

        if (ReporterRegistrySettings.LoadVAppsViaQueryRecords)
        {
            await LoadVAppViaQuery(root.Key);
        }
        else
        {
            await LoadVApp(root.Key, organizationsVdc);
        }

        BaseLog.WriteInfo("VApps saved.");
    }

    private async Task LoadVApp(
        string rootKey,
        List<VdcType> organizationsVdc)
    {
        foreach (VdcType vdc in organizationsVdc)
        {
            // vApps found under this VDC are linked to this key whenever their record is found.
            string organizationVdcKey = _keyGenerator.GetOrganizationVdcKey(vdc.href);

            // Only resource entities whose type equals the vApp media type exactly (ordinal,
            // case-sensitive) are treated as vApps.
            IEnumerable<ResourceReferenceType> vAppReferences = vdc.ResourceEntities.ResourceEntity.Where(
                r => string.Equals(r.type, "application/vnd.evteto.vcloud.vApp+xml", StringComparison.Ordinal));

            foreach (ResourceReferenceType vAppReference in vAppReferences)
            {
                string vAppKey = _keyGenerator.GetVAppKey(vAppReference.href);
                
                // The object and name are added before the record query. A vApp whose record is
                // not found therefore stays in the data but gets no status, lease or link
                // properties.
                _dataCreator.AddObject(
                    vAppKey, VIObjectType.vCloud_vApp, vAppReference.name);
                _dataCreator.AddProperty(
                    vAppKey, VIPropType.Name, vAppReference.name);

                // Queries adminVApp records filtered to this vApp's href and takes the first one.
                // The as-cast yields null when no record comes back or the record is of another
                // type.
                QueryResultAdminVAppRecordType vAppRecord =
                    (await _connection.Client.QueryService.QueryRecordsAsync(
                        "adminVApp",
                        query: new Query()
                            .SetPage(1).SetPageSize(100)
                            .SetFilter($"(href=={vAppReference.href})")
                            .SetOrder("name", Query.OrderType.Ascending),
                        cancel: _cancellationToken))
                    .Record.FirstOrDefault() as QueryResultAdminVAppRecordType;

                if (vAppRecord != null)
                {
                    SaveDataFromVAppRecord(vAppKey, vAppRecord);

                    // A failed fetch returns null, and the lease properties are then simply
                    // omitted.
                    LeaseSettingsSectionType leaseSettings = await GetLeaseSettingsSection(vAppReference);
                    if (leaseSettings != null)
                    {
                        SaveLeaseExpirationSettings(vAppKey, leaseSettings);
                    }

                    SaveLinks(rootKey, organizationVdcKey, vAppKey);
                }
            }
        }
    }

    /// <summary>
    /// Fetches every adminVApp record in one query and, for each record, the full vApp. The full
    /// vApp supplies the lease settings and the parent VDC link, so the organization VDC list is
    /// not needed here.
    /// </summary>
    private async Task LoadVAppViaQuery(string rootKey)
    {
        BaseLog.WriteInfo("Try to query vapp records...");

        IEnumerable<QueryResultAdminVAppRecordType> vAppRecords = await _connection.QueryService
            .QueryAllRecordsAsync<QueryResultAdminVAppRecordType>("adminVApp", cancel: _cancellationToken);

        foreach (QueryResultAdminVAppRecordType vAppRecord in vAppRecords)
        {
            if (vAppRecord == null)
            {
                continue;
            }

            string vAppKey = _keyGenerator.GetVAppKey(vAppRecord.href);

            _dataCreator.AddObject(vAppKey, VIObjectType.vCloud_vApp, vAppRecord.name);
            _dataCreator.AddProperty(vAppKey, VIPropType.Name, vAppRecord.name);

            SaveDataFromVAppRecord(vAppKey, vAppRecord);

            // May be null when the fetch fails; SaveDataFromVAppQuery still saves a link using the
            // record's vdc field.
            VAppType vApp = await GetVApp(vAppRecord);

            SaveDataFromVAppQuery(rootKey, vAppKey, vApp, vAppRecord);
        }
    }

    /// <summary>
    /// vAppRecord must be non-null. When vApp is null, lease settings are skipped without a log
    /// entry and only the link is saved.
    /// </summary>
    private void SaveDataFromVAppQuery(
        string rootKey,
        string vAppKey,
        VAppType vApp,
        QueryResultAdminVAppRecordType vAppRecord)
    {
        string organizationVdcKey = GetOrganizationVdcKey(vApp, vAppRecord);

        if (vApp != null)
        {
            LeaseSettingsSectionType leaseSettings = GetLeaseSettingsSection(vApp);
            if (leaseSettings != null)
            {
                SaveLeaseExpirationSettings(vAppKey, leaseSettings);
            }
            else
            {
                BaseLog.WriteError($"Failed to retrieve Lease Settings for vApp." +
                        $"{Environment.NewLine}Key: {vAppKey}" +
                        $"{Environment.NewLine}Name: {vApp.name}" +
                        $"{Environment.NewLine}Href: {vApp.href}");
            }
        }

        SaveLinks(rootKey, organizationVdcKey, vAppKey);
    }

    /// <summary>
    /// Prefers the href of the vApp's up link to a VDC. It falls back to the record's vdc field
    /// when the vApp is null or lacks that link. It returns null when both fail, which SaveLinks
    /// turns into a link to the root.
    /// </summary>
    private string GetOrganizationVdcKey(
        VAppType vApp,
        QueryResultAdminVAppRecordType vAppRecord)
    {
        string organizationVdcKey = null;
        if (vApp != null)
        {
            ReferenceType vdcReference = GetVdcReference(vApp);
            if (vdcReference?.href is string href)
            {
                organizationVdcKey = _keyGenerator.GetOrganizationVdcKey(href);
            }
            else
            {
                BaseLog.WriteError($"Can not get Organization vdc for vApp." +
                    $"{Environment.NewLine}Name: {vApp.name}" +
                    $"{Environment.NewLine}Href: {vApp.href}");
            }
        }

        if (string.IsNullOrEmpty(organizationVdcKey))
        {
            if (!string.IsNullOrEmpty(vAppRecord.vdc))
            {
                organizationVdcKey = _keyGenerator.GetOrganizationVdcKey(vAppRecord.vdc);
            }
            else
            {
                BaseLog.WriteWarn($"VApp name: {vAppRecord?.name ?? "empty"} record.vdc is null or empty.");
            }
        }

        return organizationVdcKey;
    }

    /// <summary>
    /// Fetches by entity id when the record has one; otherwise it fetches by a reference built from
    /// the record's type, href and name. Any exception is logged and turned into null, so one bad
    /// vApp does not stop the loop.
    /// </summary>
    private async Task<VAppType> GetVApp(QueryResultAdminVAppRecordType record)
    {
        try
        {
            VAppType vApp = (record.id != null)
                ? await _connection.Client.GetEntityByIdAsync<VAppType>(record.id, _cancellationToken)
                : await _connection.Client.GetResourceByReferenceAsync<VAppType>(
                    new ReferenceType
                    {
                        type = record.type, href = record.href, name = record.name
                    }, _cancellationToken);

            return vApp;
        }
        catch (Exception ex)
        {
            BaseLog.WriteError(ex);
            return null;
        }
    }

    /// <summary>
    /// Per-VDC path: asks the server for the lease settings section. On failure it logs the error,
    /// raises a warning at the last reported percent and returns null.
    /// </summary>
    private async Task<LeaseSettingsSectionType> GetLeaseSettingsSection(ReferenceType vAppReference)
    {
        try
        {
            return await _connection.Client.GetLeaseSettingsSection(vAppReference, _cancellationToken);
        }
        catch (Exception ex)
        {
            string message = $"Failed to retrieve Lease Settings for vApp '{vAppReference.name}'.";

            BaseLog.WriteError(message, ex);
            _vCloudNotificator.DoWarning(message, _vCloudNotificator.LastPercent);

            return null;
        }
    }

    /// <summary>
    /// Query path: returns the first LeaseSettingsSectionType among the vApp's already-loaded
    /// sections, or null if there is none. No server call is made.
    /// </summary>
    private static LeaseSettingsSectionType GetLeaseSettingsSection(VAppType vApp)
    {
        if (vApp.Section != null)
        {
            foreach (Section_Type section in vApp.Section)
            {
                if (section is LeaseSettingsSectionType leaseSettingsSection)
                {
                    return leaseSettingsSection;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the first link whose rel is "up" and whose type is the VDC media type, both compared
    /// ordinally. Null fields or no match give null.
    /// </summary>
    private static ReferenceType GetVdcReference(VAppType vApp)
    {
        if (vApp.Link != null)
        {
            foreach (LinkType link in vApp.Link)
            {
                if (link.rel != null &&
                    link.type != null &&
                    string.Equals(link.rel, "up", StringComparison.Ordinal) &&
                    string.Equals(link.type, "application/vnd.evteto.vcloud.vdc+xml", StringComparison.Ordinal))
                {
                    return link;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Status and owner are always added. Counts, sizes and creation date are added only when their
    /// Specified flag is set, so unset values are not stored as defaults.
    /// </summary>
    private void SaveDataFromVAppRecord(string vAppKey, QueryResultAdminVAppRecordType vAppRecord)
    {
        _dataCreator.AddProperty(vAppKey, VIPropType.status, vAppRecord.status);

        if (vAppRecord.numberOfVMsSpecified)
        {
            _dataCreator.AddProperty(vAppKey, VIPropType.numberOfVMs, vAppRecord.numberOfVMs.ToString());
        }

        if (vAppRecord.memoryAllocationMBSpecified)
        {
            _dataCreator.AddProperty(vAppKey, VIPropType.memoryAllocationMB, vAppRecord.memoryAllocationMB.ToString());
        }

        if (vAppRecord.storageKBSpecified)
        {
            _dataCreator.AddProperty(vAppKey, VIPropType.storageKB, vAppRecord.storageKB.ToString());
        }

        // Attributes whose names are not in AttributeTypes are ignored, and attributes with a null
        // value are skipped even when their name is mapped.
        if (vAppRecord.AnyAttribute != null)
        {
            foreach (XmlAttribute attribute in vAppRecord.AnyAttribute)
            {
                if (attribute.Value != null && AttributeTypes.TryGetValue(attribute.Name, out VIPropType vIPropType))
                {
                    _dataCreator.AddProperty(vAppKey, vIPropType, attribute.Value);
                }
            }
        }

        _dataCreator.AddProperty(vAppKey, VIPropType.Owner, vAppRecord.ownerName);

        if (vAppRecord.creationDateSpecified)
        {
            _dataCreator.AddProperty(vAppKey, VIPropType.CreationDate, vAppRecord.creationDate.ToString());
        }
    }

    /// <summary>
    /// Each of the four lease values is saved only when its Specified flag is set.
    /// </summary>
    private void SaveLeaseExpirationSettings(
        string vAppKey, LeaseSettingsSectionType leaseSettings)
    {
        if (leaseSettings.DeploymentLeaseExpirationSpecified)
        {
            _dataCreator.AddProperty(
                vAppKey, VIPropType.DeploymentLeaseExpiration, leaseSettings.DeploymentLeaseExpiration.ToString());
        }

        if (leaseSettings.DeploymentLeaseInSecondsSpecified)
        {
            _dataCreator.AddProperty(
                vAppKey, VIPropType.DeploymentLeaseInSeconds, leaseSettings.DeploymentLeaseInSeconds.ToString());
        }

        if (leaseSettings.StorageLeaseExpirationSpecified)
        {
            _dataCreator.AddProperty(
                vAppKey, VIPropType.StorageLeaseExpiration, leaseSettings.StorageLeaseExpiration.ToString());
        }

        if (leaseSettings.StorageLeaseInSecondsSpecified)
        {
            _dataCreator.AddProperty(
                vAppKey, VIPropType.StorageLeaseInSeconds, leaseSettings.StorageLeaseInSeconds.ToString());
        }
    }

    /// <summary>
    /// A null or empty VDC key links the vApp to the root with the aggregate link type. Otherwise
    /// the vApp is linked under its organization VDC with the vApp link type.
    /// </summary>
    private void SaveLinks(string rootKey, string organizationVdcKey, string vAppKey)
    {
        if (string.IsNullOrEmpty(organizationVdcKey))
        {
            _dataCreator.AddLinkProperty(rootKey, vAppKey, VIPropType._LINK_vCloudVcd_Aggregate_);
        }
        else
        {
            _dataCreator.AddLinkProperty(organizationVdcKey, vAppKey, VIPropType._LINK_vCloud_vApp_);
        }
    }
}
