namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    
    
    /// <summary>Container for query result sets.</summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Serializable()]
    [XmlInclude(typeof(References))]
    [XmlInclude(typeof(ReferencesType))]
    [XmlInclude(typeof(AclRuleReferences))]
    [XmlInclude(typeof(AdminApiDefinitionReferences))]
    [XmlInclude(typeof(AdminDiskReferences))]
    [XmlInclude(typeof(AdminEventReferences))]
    [XmlInclude(typeof(AdminFileDescriptorReferences))]
    [XmlInclude(typeof(AdminOrgVdcStorageProfileReferences))]
    [XmlInclude(typeof(AdminOrgVdcTemplateReferences))]
    [XmlInclude(typeof(AdminServiceReferences))]
    [XmlInclude(typeof(AdminVdcReferences))]
    [XmlInclude(typeof(ApiDefinitionReferences))]
    [XmlInclude(typeof(ApiFilterReferences))]
    [XmlInclude(typeof(BlockingTaskReferences))]
    [XmlInclude(typeof(EvteTo.vCloud.Api.Schema.Extension.BlockingTaskReferences))]
    [XmlInclude(typeof(CatalogItemReferences))]
    [XmlInclude(typeof(CatalogReferences))]
    [XmlInclude(typeof(DatastoreReferences))]
    [XmlInclude(typeof(EvteTo.vCloud.Api.Schema.Extension.DatastoreReferences))]
    [XmlInclude(typeof(DiskReferences))]
    [XmlInclude(typeof(EdgeGatewayReferences))]
    [XmlInclude(typeof(FromCloudTunnelListenerListType))]
    [XmlInclude(typeof(GatewayUplinksReferences))]
    [XmlInclude(typeof(GroupReferences))]
    [XmlInclude(typeof(HostReferences))]
    [XmlInclude(typeof(MediaReferences))]
    [XmlInclude(typeof(NetworkPoolReferences))]
    [XmlInclude(typeof(NetworkReferences))]
    [XmlInclude(typeof(NsxTManagerReferences))]
    [XmlInclude(typeof(OrgAssociationReferences))]
    [XmlInclude(typeof(OrgNetworkReferences))]
    [XmlInclude(typeof(OrgReferences))]
    [XmlInclude(typeof(OrgVdcNetworkReferences))]
    [XmlInclude(typeof(OrgVdcReferences))]
    [XmlInclude(typeof(OrgVdcStorageProfileReferences))]
    [XmlInclude(typeof(OrgVdcTemplateReferences))]
    [XmlInclude(typeof(ProviderVdcStorageProfileReferences))]
    [XmlInclude(typeof(QueryListType))]
    [XmlInclude(typeof(QueryResultRecordsType))]
    [XmlInclude(typeof(ResourceClassActionReferences))]
    [XmlInclude(typeof(ResourceClassReferences))]
    [XmlInclude(typeof(ResourcePoolReferences))]
    [XmlInclude(typeof(RightReferences))]
    [XmlInclude(typeof(RoleReferences))]
    [XmlInclude(typeof(ServiceLinkReferences))]
    [XmlInclude(typeof(ServiceReferences))]
    [XmlInclude(typeof(ServiceResourceResourceReferences))]
    [XmlInclude(typeof(ShadowVMReferences))]
    [XmlInclude(typeof(SiteAssociationReferences))]
    [XmlInclude(typeof(SiteOrgAssociationReferences))]
    [XmlInclude(typeof(SiteReferences))]
    [XmlInclude(typeof(StorageProfileReferences))]
    [XmlInclude(typeof(StrandedItemReferences))]
    [XmlInclude(typeof(TaskReferences))]
    [XmlInclude(typeof(TunnelingApplicationListType))]
    [XmlInclude(typeof(UserReferences))]
    [XmlInclude(typeof(VAppNetworkReferences))]
    [XmlInclude(typeof(VAppOrgNetworkRelationReferences))]
    [XmlInclude(typeof(VAppOrgVdcNetworkRelationReferences))]
    [XmlInclude(typeof(VAppReferences))]
    [XmlInclude(typeof(VAppTemplateReferences))]
    [XmlInclude(typeof(VirtualCenterReferences))]
    [XmlInclude(typeof(VmGroupsReferences))]
    [XmlInclude(typeof(VmGroupVmsReferences))]
    [XmlInclude(typeof(VMReferences))]
    [XmlInclude(typeof(VMWProviderVdcReferences))]
    [XmlInclude(typeof(EvteTo.vCloud.Api.Schema.Extension.VMWVdcTemplateReferences))]
    [Description("Container for query result sets.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class ContainerType : ResourceType {
        
        /// <summary>
        ///  none
        ///  Query name that generated this result set.
        ///  false
        /// </summary>
        [XmlAttribute("name")]
        [Description("none Query name that generated this result set. false")]
        public string name {
            get;
            set;
        }
        
        /// <summary>
        ///  none
        ///  Page of the result set that this container holds.
        ///                         The first page is page number 1.
        ///                     
        ///  false
        /// </summary>
        [XmlAttribute("page")]
        [Description("none Page of the result set that this container holds. The first page is page number 1. false")]
        public int page {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool pageSpecified {
            get;
            set;
        }
        
        /// <summary>
        ///  none
        ///  Page size, as a number of records or references.
        ///  false
        /// </summary>
        [XmlAttribute("pageSize")]
        [Description("none Page size, as a number of records or references. false")]
        public int pageSize {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool pageSizeSpecified {
            get;
            set;
        }
        
        /// <summary>
        ///  none
        ///  Total number of records or references in the container.
        ///  false
        /// </summary>
        [XmlAttribute("total")]
        [Description("none Total number of records or references in the container. false")]
        public long total {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool totalSpecified {
            get;
            set;
        }
    }
}
