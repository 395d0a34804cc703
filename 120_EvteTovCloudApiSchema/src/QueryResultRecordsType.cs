namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;


    /// <summary>
    ///1.5 Container for query results in records format.
    ///</summary>
    [System.ComponentModel.DescriptionAttribute("1.5 Container for query results in records format.")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("QueryResultRecordsType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("QueryResultRecords", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Serializable]
    public class QueryResultRecordsType : ContainerType
    {
        /// <summary>
        ///always A record representing a query result.
        ///</summary>
        [System.ComponentModel.DescriptionAttribute("always A record representing a query result.")]
        [XmlElementAttribute("OrgRecord", typeof(QueryResultOrgRecordType))]
        [XmlElementAttribute("OrgVdcRecord", typeof(QueryResultOrgVdcRecordType))]
        [XmlElementAttribute("MediaRecord", typeof(QueryResultMediaRecordType))]
        [XmlElementAttribute("VAppTemplateRecord", typeof(QueryResultVAppTemplateRecordType))]
        [XmlElementAttribute("VAppRecord", typeof(QueryResultVAppRecordType))]
        [XmlElementAttribute("VMRecord", typeof(QueryResultVMRecordType))]
        [XmlElementAttribute("OrgNetworkRecord", typeof(QueryResultOrgNetworkRecordType))]
        [XmlElementAttribute("AdminOrgNetworkRecord", typeof(QueryResultAdminOrgNetworkRecordType))]
        [XmlElementAttribute("VAppNetworkRecord", typeof(QueryResultVAppNetworkRecordType))]
        [XmlElementAttribute("CatalogRecord", typeof(QueryResultCatalogRecordType))]
        [XmlElementAttribute("AdminVdcRecord", typeof(QueryResultAdminVdcRecordType))]
        [XmlElementAttribute("VMWProviderVdcRecord", typeof(QueryResultVMWProviderVdcRecordType))]
        [XmlElementAttribute("NetworkRecord", typeof(QueryResultNetworkRecordType))]
        [XmlElementAttribute("GroupRecord", typeof(QueryResultGroupRecordType))]
        [XmlElementAttribute("UserRecord", typeof(QueryResultUserRecordType))]
        [XmlElementAttribute("StrandedUserRecord", typeof(QueryResultStrandedUserRecordType))]
        [XmlElementAttribute("RoleRecord", typeof(QueryResultRoleRecordType))]
        [XmlElementAttribute("AllocatedExternalAddressRecord", typeof(QueryResultAllocatedExternalAddressRecordType))]
        [XmlElementAttribute("EventRecord", typeof(QueryResultEventRecordType))]
        [XmlElementAttribute("ResourcePoolRecord", typeof(QueryResultResourcePoolRecordType))]
        [XmlElementAttribute("DatastoreRecord", typeof(QueryResultDatastoreRecordType))]
        [XmlElementAttribute("NetworkPoolRecord", typeof(QueryResultNetworkPoolRecordType))]
        [XmlElementAttribute("PortgroupRecord", typeof(QueryResultPortgroupRecordType))]
        [XmlElementAttribute("DvSwitchRecord", typeof(QueryResultDvSwitchRecordType))]
        [XmlElementAttribute("CellRecord", typeof(QueryResultCellRecordType))]
        [XmlElementAttribute("VirtualCenterRecord", typeof(QueryResultVirtualCenterRecordType))]
        [XmlElementAttribute("HostRecord", typeof(QueryResultHostRecordType))]
        [XmlElementAttribute("AdminVAppRecord", typeof(QueryResultAdminVAppRecordType))]
        [XmlElementAttribute("RightRecord", typeof(QueryResultRightRecordType))]
        [XmlElementAttribute("AdminVMRecord", typeof(QueryResultAdminVMRecordType))]
        [XmlElementAttribute("AdminAllocatedExternalAddressRecord", typeof(QueryResultAdminAllocatedExternalAddressRecordType))]
        [XmlElementAttribute("VAppOrgNetworkRelationRecord", typeof(QueryResultVAppOrgNetworkRelationRecordType))]
        [XmlElementAttribute("OrgVdcResourcePoolRelationRecord", typeof(QueryResultOrgVdcResourcePoolRelationRecordType))]
        [XmlElementAttribute("ProviderVdcResourcePoolRelationRecord", typeof(QueryResultProviderVdcResourcePoolRelationRecordType))]
        [XmlElementAttribute("DatastoreProviderVdcRelationRecord", typeof(QueryResultDatastoreProviderVdcRelationRecordType))]
        [XmlElementAttribute("AdminUserRecord", typeof(QueryResultAdminUserRecordType))]
        [XmlElementAttribute("AdminGroupRecord", typeof(QueryResultAdminGroupRecordType))]
        [XmlElementAttribute("AdminVAppNetworkRecord", typeof(QueryResultAdminVAppNetworkRecordType))]
        [XmlElementAttribute("AdminCatalogRecord", typeof(QueryResultAdminCatalogRecordType))]
        [XmlElementAttribute("AdminCatalogItemRecord", typeof(QueryResultAdminCatalogItemRecordType))]
        [XmlElementAttribute("CatalogItemRecord", typeof(QueryResultCatalogItemRecordType))]
        [XmlElementAttribute("AdminMediaRecord", typeof(QueryResultAdminMediaRecordType))]
        [XmlElementAttribute("AdminVAppTemplateRecord", typeof(QueryResultAdminVAppTemplateRecordType))]
        [XmlElementAttribute("AdminShadowVMRecord", typeof(QueryResultAdminShadowVMRecordType))]
        [XmlElementAttribute("TaskRecord", typeof(QueryResultTaskRecordType))]
        [XmlElementAttribute("AdminTaskRecord", typeof(QueryResultAdminTaskRecordType))]
        [XmlElementAttribute("BlockingTaskRecord", typeof(QueryResultBlockingTaskRecordType))]
        [XmlElementAttribute("DiskRecord", typeof(QueryResultDiskRecordType))]
        [XmlElementAttribute("VmDiskRelationRecord", typeof(QueryResultVmDiskRelationRecordType))]
        [XmlElementAttribute("AdminDiskRecord", typeof(QueryResultAdminDiskRecordType))]
        [XmlElementAttribute("AdminVmDiskRelationRecord", typeof(QueryResultAdminVmDiskRelationRecordType))]
        [XmlElementAttribute("ConditionRecord", typeof(QueryResultConditionRecordType))]
        [XmlElementAttribute("AdminEventRecord", typeof(QueryResultAdminEventRecordType))]
        [XmlElementAttribute("StrandedItemRecord", typeof(QueryResultStrandedItemRecordType))]
        [XmlElementAttribute("AdminServiceRecord", typeof(QueryResultAdminServiceRecordType))]
        [XmlElementAttribute("ServiceRecord", typeof(QueryResultServiceRecordType))]
        [XmlElementAttribute("ServiceLinkRecord", typeof(QueryResultServiceLinkRecordType))]
        [XmlElementAttribute("StorageProfileRecord", typeof(QueryResultStorageProfileRecordType))]
        [XmlElementAttribute("OrgVdcStorageProfileRecord", typeof(QueryResultOrgVdcStorageProfileRecordType))]
        [XmlElementAttribute("AdminOrgVdcStorageProfileRecord", typeof(QueryResultAdminOrgVdcStorageProfileRecordType))]
        [XmlElementAttribute("ProviderVdcStorageProfileRecord", typeof(QueryResultProviderVdcStorageProfileRecordType))]
        [XmlElementAttribute("ApiFilterRecord", typeof(QueryResultApiFilterRecordType))]
        [XmlElementAttribute("AdminApiDefinitionRecord", typeof(QueryResultAdminApiDefinitionRecordType))]
        [XmlElementAttribute("ApiDefinitionRecord", typeof(QueryResultApiDefinitionRecordType))]
        [XmlElementAttribute("AdminFileDescriptorRecord", typeof(QueryResultAdminFileDescriptorRecordType))]
        [XmlElementAttribute("FileDescriptorRecord", typeof(QueryResultFileDescriptorRecordType))]
        [XmlElementAttribute("ResourceClassActionRecord", typeof(QueryResultResourceClassActionRecordType))]
        [XmlElementAttribute("AclRuleRecord", typeof(QueryResultAclRuleRecordType))]
        [XmlElementAttribute("ResourceClassRecord", typeof(QueryResultResourceClassRecordType))]
        [XmlElementAttribute("ServiceResourceRecord", typeof(QueryResultServiceResourceRecordType))]
        [XmlElementAttribute("EdgeGatewayRecord", typeof(QueryResultEdgeGatewayRecordType))]
        [XmlElementAttribute("OrgVdcNetworkRecord", typeof(QueryResultOrgVdcNetworkRecordType))]
        [XmlElementAttribute("VAppOrgVdcNetworkRelationRecord", typeof(QueryResultVAppOrgVdcNetworkRelationRecordType))]
        [XmlElementAttribute("ExternalLocalizationRecord", typeof(QueryResultExternalLocalizationRecordType))]
        [XmlElementAttribute("ResourcePoolVMRecord", typeof(QueryResultResourcePoolVMRecordType))]
        [XmlElementAttribute("VmGroupVmsRecord", typeof(QueryResultVmGroupVmsRecordType))]
        [XmlElementAttribute("VmGroupsRecord", typeof(QueryResultVmGroupsRecordType))]
        [XmlElementAttribute("AdminRoleRecord", typeof(QueryResultAdminRoleRecordType))]
        [XmlElementAttribute("NsxTManagerRecord", typeof(QueryResultNsxTManagerRecordType))]
        [XmlElementAttribute("AdminOrgVdcTemplateRecord", typeof(QueryResultAdminOrgVdcTemplateRecordType))]
        [XmlElementAttribute("OrgVdcTemplateRecord", typeof(QueryResultOrgVdcTemplateRecordType))]
        [XmlElementAttribute("GatewayUplinksRecord", typeof(QueryResultGatewayUplinksRecordType))]
        [XmlElementAttribute("SiteRecord", typeof(QueryResultSiteRecordType))]
        [XmlElementAttribute("SiteAssociationRecord", typeof(QueryResultSiteAssociationRecordType))]
        [XmlElementAttribute("OrgAssociationRecord", typeof(QueryResultOrgAssociationRecordType))]
        [XmlElementAttribute("LicensingReportRecord", typeof(QueryResultLicensingReportRecordType))]
        [XmlElementAttribute("LicensingReportSampleRecord", typeof(QueryResultLicensingReportSampleRecordType))]
        [XmlElementAttribute("LicensingManagedServerRecord", typeof(QueryResultLicensingManagedServerRecordType))]
        [XmlElementAttribute("LicensingVirtualMachineRecord", typeof(QueryResultLicensingVirtualMachineRecordType))]
        [XmlElementAttribute("AdminEventCBMRecord", typeof(QueryResultAdminEventCBMRecordType))]
        [XmlElementAttribute("SiteOrgAssociationRecord", typeof(QueryResultSiteOrgAssociationRecordType))]
        [XmlElementAttribute("Record")]
        public Collection<QueryResultRecordType> Record
        {
            get
            {
                return this._record;
            }
            set
            {
                this._record = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool RecordSpecified
        {
            get
            {
                return this.Record != null && this.Record.Count != 0;
            }
        }

        [XmlIgnore]
        private Collection<QueryResultRecordType> _record;

        public QueryResultRecordsType()
        {
            this._record = new Collection<QueryResultRecordType>();
        }
    }
}
