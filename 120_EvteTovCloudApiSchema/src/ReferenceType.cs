namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute("ReferenceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlInclude(typeof(LinkType))]
    [XmlInclude(typeof(OrganizationReferenceType))]
    [XmlInclude(typeof(ResourceReferenceType))]
    [XmlInclude(typeof(ServiceResourceResourceReference))]
    [XmlInclude(typeof(GatewayUplinksReference))]
    [XmlInclude(typeof(EdgeGatewayReference))]
    [XmlInclude(typeof(OrgVdcNetworkReference))]
    [XmlInclude(typeof(VAppOrgVdcNetworkRelationReference))]
    [XmlInclude(typeof(MediaReference))]
    [XmlInclude(typeof(VAppTemplateReference))]
    [XmlInclude(typeof(VAppReference))]
    [XmlInclude(typeof(VirtualCenterReference))]
    [XmlInclude(typeof(GroupReference))]
    [XmlInclude(typeof(UserReference))]
    [XmlInclude(typeof(RoleReference))]
    [XmlInclude(typeof(OrgNetworkReference))]
    [XmlInclude(typeof(OrgVdcStorageProfileReference))]
    [XmlInclude(typeof(OrgVdcReference))]
    [XmlInclude(typeof(ProviderVdcStorageProfileReference))]
    [XmlInclude(typeof(VmGroupsReference))]
    [XmlInclude(typeof(DatastoreReference))]
    [XmlInclude(typeof(HostReference))]
    [XmlInclude(typeof(VmGroupVmsReference))]
    [XmlInclude(typeof(CatalogItemReference))]
    [XmlInclude(typeof(ResourcePoolReference))]
    [XmlInclude(typeof(ResourceClassActionReference))]
    [XmlInclude(typeof(ResourceClassReference))]
    [XmlInclude(typeof(AclRuleReference))]
    [XmlInclude(typeof(DiskReference))]
    [XmlInclude(typeof(VAppNetworkReference))]
    [XmlInclude(typeof(NetworkReference))]
    [XmlInclude(typeof(TaskReference))]
    [XmlInclude(typeof(VMReference))]
    [XmlInclude(typeof(AdminVdcReference))]
    [XmlInclude(typeof(AdminEventReference))]
    [XmlInclude(typeof(CatalogReference))]
    [XmlInclude(typeof(VAppOrgNetworkRelationReference))]
    [XmlInclude(typeof(AdminApiDefinitionReference))]
    [XmlInclude(typeof(ApiDefinitionReference))]
    [XmlInclude(typeof(AdminDiskReference))]
    [XmlInclude(typeof(AdminServiceReference))]
    [XmlInclude(typeof(ServiceReference))]
    [XmlInclude(typeof(ServiceLinkReference))]
    [XmlInclude(typeof(NetworkPoolReference))]
    [XmlInclude(typeof(OrgAssociationReference))]
    [XmlInclude(typeof(AdminOrgVdcStorageProfileReference))]
    [XmlInclude(typeof(RightReference))]
    [XmlInclude(typeof(VMWProviderVdcReference))]
    [XmlInclude(typeof(OrgVdcTemplateReference))]
    [XmlInclude(typeof(NsxTManagerReference))]
    [XmlInclude(typeof(AdminOrgVdcTemplateReference))]
    [XmlInclude(typeof(AdminFileDescriptorReference))]
    [XmlInclude(typeof(EvteTo.vCloud.Api.Schema.Extension.VMWVdcTemplateProviderVdcSpecificationType))]
    [XmlInclude(typeof(ApiFilterReference))]
    [XmlInclude(typeof(SiteReference))]
    [XmlInclude(typeof(SiteAssociationReference))]
    [XmlInclude(typeof(SiteOrgAssociationReference))]
    [XmlInclude(typeof(Reference))]
    [XmlInclude(typeof(StorageProfileReference))]
    [XmlInclude(typeof(StrandedItemReference))]
    [XmlInclude(typeof(BlockingTaskReference))]
    [XmlInclude(typeof(OrgReference))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Serializable()]
    public class ReferenceType : VCloudExtensibleType {
        
        private string hrefField;
        
        private string idField;
        
        private string typeField;
        
        private string nameField;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [System.ComponentModel.Description("always Contains the URI to the entity. true")]
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.Description("always The resource identifier, expressed in URN format. The value of this attribute uniquely identifies the resource, persists for the life of the resource, and is never reused. false")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.Description("always Contains the type of the the entity. false")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.Description("always Contains the name of the the entity. false")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
