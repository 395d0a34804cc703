namespace EvteTo.vCloud.Api.Schema
{
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;  
  
    
    /// <summary>
    /// always Base type for a single record from query result in records format. Subtypes define more specific elements. always Base element for a single record from query result in records format. This is the head of the substitution group.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("always Base type for a single record from query result in records format. Subtype" +
        "s define more specific elements. always Base element for a single " +
        "record from query result in records format. This is the head of the subs" +
        "titution group.")]
    [XmlInclude(typeof(QueryResultAclRuleRecordType))]
    [XmlInclude(typeof(QueryResultAdminAllocatedExternalAddressRecordType))]
    [XmlInclude(typeof(QueryResultAdminApiDefinitionRecordType))]
    [XmlInclude(typeof(QueryResultAdminCatalogItemRecordType))]
    [XmlInclude(typeof(QueryResultAdminCatalogRecordType))]
    [XmlInclude(typeof(QueryResultAdminDiskRecordType))]
    [XmlInclude(typeof(QueryResultAdminEventCBMRecordType))]
    [XmlInclude(typeof(QueryResultAdminEventRecordType))]
    [XmlInclude(typeof(QueryResultAdminFileDescriptorRecordType))]
    [XmlInclude(typeof(QueryResultAdminGroupRecordType))]
    [XmlInclude(typeof(QueryResultAdminMediaRecordType))]
    [XmlInclude(typeof(QueryResultAdminOrgNetworkRecordType))]
    [XmlInclude(typeof(QueryResultAdminOrgVdcStorageProfileRecordType))]
    [XmlInclude(typeof(QueryResultAdminOrgVdcTemplateRecordType))]
    [XmlInclude(typeof(QueryResultAdminRoleRecordType))]
    [XmlInclude(typeof(QueryResultAdminServiceRecordType))]
    [XmlInclude(typeof(QueryResultAdminShadowVMRecordType))]
    [XmlInclude(typeof(QueryResultAdminTaskRecordType))]
    [XmlInclude(typeof(QueryResultAdminUserRecordType))]
    [XmlInclude(typeof(QueryResultAdminVAppNetworkRecordType))]
    [XmlInclude(typeof(QueryResultAdminVAppRecordType))]
    [XmlInclude(typeof(QueryResultAdminVAppTemplateRecordType))]
    [XmlInclude(typeof(QueryResultAdminVdcRecordType))]
    [XmlInclude(typeof(QueryResultAdminVmDiskRelationRecordType))]
    [XmlInclude(typeof(QueryResultAdminVMRecordType))]
    [XmlInclude(typeof(QueryResultAllocatedExternalAddressRecordType))]
    [XmlInclude(typeof(QueryResultApiDefinitionRecordType))]
    [XmlInclude(typeof(QueryResultApiFilterRecordType))]
    [XmlInclude(typeof(QueryResultBlockingTaskRecordType))]
    [XmlInclude(typeof(QueryResultCatalogItemRecordType))]
    [XmlInclude(typeof(QueryResultCatalogRecordType))]
    [XmlInclude(typeof(QueryResultCellRecordType))]
    [XmlInclude(typeof(QueryResultConditionRecordType))]
    [XmlInclude(typeof(QueryResultDatastoreProviderVdcRelationRecordType))]
    [XmlInclude(typeof(QueryResultDatastoreRecordType))]
    [XmlInclude(typeof(QueryResultDiskRecordType))]
    [XmlInclude(typeof(QueryResultDvSwitchRecordType))]
    [XmlInclude(typeof(QueryResultEdgeGatewayRecordType))]
    [XmlInclude(typeof(QueryResultEventRecordType))]
    [XmlInclude(typeof(QueryResultExternalLocalizationRecordType))]
    [XmlInclude(typeof(QueryResultFileDescriptorRecordType))]
    [XmlInclude(typeof(QueryResultGatewayUplinksRecordType))]
    [XmlInclude(typeof(QueryResultGroupRecordType))]
    [XmlInclude(typeof(QueryResultHostRecordType))]
    [XmlInclude(typeof(QueryResultLicensingManagedServerRecordType))]
    [XmlInclude(typeof(QueryResultLicensingReportRecordType))]
    [XmlInclude(typeof(QueryResultLicensingReportSampleRecordType))]
    [XmlInclude(typeof(QueryResultLicensingVirtualMachineRecordType))]
    [XmlInclude(typeof(QueryResultMediaRecordType))]
    [XmlInclude(typeof(QueryResultNetworkPoolRecordType))]
    [XmlInclude(typeof(QueryResultNetworkRecordType))]
    [XmlInclude(typeof(QueryResultNsxTManagerRecordType))]
    [XmlInclude(typeof(QueryResultOrgAssociationRecordType))]
    [XmlInclude(typeof(QueryResultOrgNetworkRecordType))]
    [XmlInclude(typeof(QueryResultOrgRecordType))]
    [XmlInclude(typeof(QueryResultOrgVdcNetworkRecordType))]
    [XmlInclude(typeof(QueryResultOrgVdcRecordType))]
    [XmlInclude(typeof(QueryResultOrgVdcResourcePoolRelationRecordType))]
    [XmlInclude(typeof(QueryResultOrgVdcStorageProfileRecordType))]
    [XmlInclude(typeof(QueryResultOrgVdcTemplateRecordType))]
    [XmlInclude(typeof(QueryResultPortgroupRecordType))]
    [XmlInclude(typeof(QueryResultProviderVdcResourcePoolRelationRecordType))]
    [XmlInclude(typeof(QueryResultProviderVdcStorageProfileRecordType))]
    [XmlInclude(typeof(QueryResultResourceClassActionRecordType))]
    [XmlInclude(typeof(QueryResultResourceClassRecordType))]
    [XmlInclude(typeof(QueryResultResourcePoolRecordType))]
    [XmlInclude(typeof(QueryResultResourcePoolVMRecordType))]
    [XmlInclude(typeof(QueryResultRightRecordType))]
    [XmlInclude(typeof(QueryResultRoleRecordType))]
    [XmlInclude(typeof(QueryResultServiceLinkRecordType))]
    [XmlInclude(typeof(QueryResultServiceRecordType))]
    [XmlInclude(typeof(QueryResultServiceResourceRecordType))]
    [XmlInclude(typeof(QueryResultSiteAssociationRecordType))]
    [XmlInclude(typeof(QueryResultSiteOrgAssociationRecordType))]
    [XmlInclude(typeof(QueryResultSiteRecordType))]
    [XmlInclude(typeof(QueryResultStorageProfileRecordType))]
    [XmlInclude(typeof(QueryResultStrandedItemRecordType))]
    [XmlInclude(typeof(QueryResultStrandedUserRecordType))]
    [XmlInclude(typeof(QueryResultTaskRecordType))]
    [XmlInclude(typeof(QueryResultUserRecordType))]
    [XmlInclude(typeof(QueryResultVAppNetworkRecordType))]
    [XmlInclude(typeof(QueryResultVAppOrgNetworkRelationRecordType))]
    [XmlInclude(typeof(QueryResultVAppOrgVdcNetworkRelationRecordType))]
    [XmlInclude(typeof(QueryResultVAppRecordType))]
    [XmlInclude(typeof(QueryResultVAppTemplateRecordType))]
    [XmlInclude(typeof(QueryResultVirtualCenterRecordType))]
    [XmlInclude(typeof(QueryResultVmDiskRelationRecordType))]
    [XmlInclude(typeof(QueryResultVmGroupsRecordType))]
    [XmlInclude(typeof(QueryResultVmGroupVmsRecordType))]
    [XmlInclude(typeof(QueryResultVMRecordType))]
    [XmlInclude(typeof(QueryResultVMWProviderVdcRecordType))]
    [XmlRoot(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="Record")]
    public abstract class QueryResultRecordType
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LinkType> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;
        
        /// <summary>
        /// none Contains a link to an operation associated with a specific relation type.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("none Contains a link to an operation associated with a specific relation type.")]
        [System.Xml.Serialization.XmlElementAttribute("Link")]
        public System.Collections.ObjectModel.Collection<LinkType> Link {
            get {
                return this._link;
            }
            set {
                this._link = value;
            }
        }
        
        [XmlIgnore]
        public bool LinkSpecified {
            get {
                return this.Link != null && this.Link.Count != 0;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryResultRecordType"/> class.
        /// </summary>
        public QueryResultRecordType() {
            this._link = new System.Collections.ObjectModel.Collection<LinkType>();
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Metadata")]
        public MetadataType Metadata {
            get;
            set;
        }
        
        /// <summary>
        /// always Contains the URI to the resource.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always Contains the URI to the resource.")]
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        public string href {
            get;
            set;
        }
        
        /// <summary>
        /// always The resource identifier, expressed in URN format. The value of this attribute uniquely identifies the resource, persists for the life of the resource, and is never reused.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always The resource identifier, expressed in URN format. The value of this attribute uniquely identif" +
            "ies the resource, persists for the life of the resource, and is never reused.")]
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string id {
            get;
            set;
        }
        
        /// <summary>
        /// always Contains the type of the resource.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always Contains the type of the resource.")]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string type {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> AnyAttribute {
            get {
                return this._anyAttribute;
            }
            set {
                this._anyAttribute = value;
            }
        }
        
        [XmlIgnore]
        public bool AnyAttributeSpecified {
            get {
                return this.AnyAttribute != null && this.AnyAttribute.Count != 0;
            }
        }
    }
}
