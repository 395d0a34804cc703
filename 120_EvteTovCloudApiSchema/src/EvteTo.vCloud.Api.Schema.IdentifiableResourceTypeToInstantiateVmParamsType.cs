namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractVAppType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.AclRuleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.AdminApiDefinitionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminCatalogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.AdminFileDescriptorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminFromCloudTunnelType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminOrgType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.AdminServiceLinkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.AdminServiceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminToCloudTunnelType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminVdcStorageProfileType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminVdcType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AffinityRuleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApiDefinitionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.ApiFilterType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuditEventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorizedLocationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.BlockingTaskType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.DatastoreType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiskType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalNetworkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.FencePoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileDescriptorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FromCloudTunnelListenerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FromCloudTunnelType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GatewayType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.GenevePoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.HostType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MediaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultisiteType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkPoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.NsxTManagerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.ObjectExtensionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgNetworkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgVdcNetworkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.PortGroupPoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProviderVdcStorageProfileType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProviderVdcType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PvdcComputePolicyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.ResourceClassActionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.ResourceClassType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceEntityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.ResourcePoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RightType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SelectorExtensionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.ServerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.ServiceResourceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.ShieldManagerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SiteAssociationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SiteType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.StrandedItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskRequestBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TasksListType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ToCloudTunnelType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TunnelingApplicationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppNetworkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppTemplateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VCloudType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VdcStorageProfileType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VdcTemplateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VdcType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.VimServerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualHardwareVersionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.VlanPoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmAffinityRuleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmCheckPGCType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.VMWExternalNetworkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.VMWHostGroupType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.VMWNetworkPoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.VMWProviderVdcStorageProfileType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.VMWProviderVdcType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.VMWVdcTemplateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.VMWVmGroupType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.VMWVmHostAffinityRuleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Extension.VxlanPoolType))]
    [System.ComponentModel.DescriptionAttribute("0.9 The base type for all resource types which contain an id attribute." +
        "")]
    [System.Xml.Serialization.XmlTypeAttribute("IdentifiableResourceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class IdentifiableResourceType : ResourceType {
        /// <summary>
        /// none The entity identifier, expressed in URN format. The value of this attribute uniquely identifies the entity, persists for the life of the entity, and is never reused. false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("none The entity identifier, expressed in URN format. The value of this attribute uniq" +
            "uely identifies the entity, persists for the life of the entity, and is never reu" +
            "sed. false")]
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string id {
            get; set;
        }

        /// <summary>
        /// create Optional unique identifier to support idempotent semantics for create and delete operations. false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("create Optional unique identifier to support idempotent semantics for create and del" +
            "ete operations. false")]
        [System.Xml.Serialization.XmlAttributeAttribute("operationKey")]
        public string operationKey {
            get; set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IdpGroupsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("IdpGroups", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("JWT_LOGIN_SUPPORT Container for Idp Groups JWT_LOGIN_SUPPORT" +
        "")]
    public class IdpGroupsType : ResourceType {
        /// <summary>
        /// none An idp group false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("none An idp group false")]
        [System.Xml.Serialization.XmlElementAttribute("IdpGroups")]
        public System.Collections.ObjectModel.Collection<string> IdpGroups {
            get {
                return this._idpGroupsField;
            }
            set {
                this._idpGroupsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdpGroupsSpecified {
            get {
                return (this.IdpGroups != null && this.IdpGroups.Count != 0);
            }
        }

        public IdpGroupsType() {
            this._idpGroupsField = new System.Collections.ObjectModel.Collection<string>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _idpGroupsField;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IdpRecommendedRolesType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("IdpRecommendedRoles", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("JWT_LOGIN_SUPPORT Container for Idp Recommended Roles JWT_LOGIN_SUPPORT" +
        "")]
    public class IdpRecommendedRolesType : ResourceType {
        /// <summary>
        /// none An idp recommended role. false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("none An idp recommended role. false")]
        [System.Xml.Serialization.XmlElementAttribute("IdpRecommendedRoles")]
        public System.Collections.ObjectModel.Collection<string> IdpRecommendedRoles {
            get {
                return this._idpRecommendedRolesField;
            }
            set {
                this._idpRecommendedRolesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdpRecommendedRolesSpecified {
            get {
                return (this.IdpRecommendedRoles != null && this.IdpRecommendedRoles.Count != 0);
            }
        }

        public IdpRecommendedRolesType() {
            this._idpRecommendedRolesField = new System.Collections.ObjectModel.Collection<string>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _idpRecommendedRolesField;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InstantiateOvfParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("InstantiateOvfParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("Represents vApp instantiation from OVF parameters")]
    public class InstantiateOvfParamsType : VAppCreationParamsType {
        /// <summary>
        /// always True confirms acceptance of all EULAs in an OVF. Instantiation fails if this element is missing, empty, or set to false and one or more EulaSection elements are present. false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always True confirms acceptance of all EULAs in an OVF. Instantiation fails if this element is missing, empty, or set to false and one or more EulaSection elements are present. false")]
        [System.Xml.Serialization.XmlElementAttribute("AllEULAsAccepted")]
        public bool AllEULAsAccepted {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllEULAsAcceptedSpecified {
            get; set;
        }

        /// <summary>
        /// always If true, remove elements in the uploaded descriptor if they are not defined in the OVF XML namespace (http://schemas.dmtf.org/ovf/envelope/1). Default is false. false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always If true, remove elements in the uploaded descriptor if they are not defined in the OVF XML namespace (http://schemas.dmtf.org/ovf/envelope/1). Default is false. false")]
        [System.Xml.Serialization.XmlElementAttribute("RemoveNonStandardOvfExtensions")]
        public bool RemoveNonStandardOvfExtensions {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemoveNonStandardOvfExtensionsSpecified {
            get; set;
        }

        /// <summary>
        /// A mapping from an OVF network name to a vCloud network name. Used to update network properties in the OVF. false 5.5 always
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("A mapping from an OVF network name to a vCloud network name. Used to update netwo" +
            "rk properties in the OVF. false 5.5 always")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkMapping")]
        public System.Collections.ObjectModel.Collection<NetworkMappingType> NetworkMapping {
            get {
                return this._networkMappingField;
            }
            set {
                this._networkMappingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NetworkMappingSpecified {
            get {
                return (this.NetworkMapping != null && this.NetworkMapping.Count != 0);
            }
        }

        public InstantiateOvfParamsType() {
            this._networkMappingField = new System.Collections.ObjectModel.Collection<NetworkMappingType>();
            this._instantiateOvfPropertyField = new System.Collections.ObjectModel.Collection<InstantiateOvfPropertyType>();
            this._instantiateVmParamsField = new System.Collections.ObjectModel.Collection<InstantiateVmParamsType>();
        }

        /// <summary>
        /// A mapping from OVF properties to instantiation values. false 5.5 always
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("A mapping from OVF properties to instantiation values. false 5.5 always")]
        [System.Xml.Serialization.XmlElementAttribute("InstantiateOvfProperty")]
        public System.Collections.ObjectModel.Collection<InstantiateOvfPropertyType> InstantiateOvfProperty {
            get {
                return this._instantiateOvfPropertyField;
            }
            set {
                this._instantiateOvfPropertyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstantiateOvfPropertySpecified {
            get {
                return (this.InstantiateOvfProperty != null && this.InstantiateOvfProperty.Count != 0);
            }
        }

        /// <summary>
        /// Instantiation parameters for the VMs in the vApp. false 5.5 always
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Instantiation parameters for the VMs in the vApp. false 5.5 always")]
        [System.Xml.Serialization.XmlElementAttribute("InstantiateVmParams")]
        public System.Collections.ObjectModel.Collection<InstantiateVmParamsType> InstantiateVmParams {
            get {
                return this._instantiateVmParamsField;
            }
            set {
                this._instantiateVmParamsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstantiateVmParamsSpecified {
            get {
                return (this.InstantiateVmParams != null && this.InstantiateVmParams.Count != 0);
            }
        }

        /// <summary>
        /// false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("false")]
        [System.Xml.Serialization.XmlAttributeAttribute("transferFormat")]
        public string transferFormat {
            get; set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NetworkMappingType> _networkMappingField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InstantiateOvfPropertyType> _instantiateOvfPropertyField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InstantiateVmParamsType> _instantiateVmParamsField;
    }

    /// <summary>
    /// Represents an OVF property value assignment.
    ///
    ///
    /// 5.5
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InstantiateOvfPropertyType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("InstantiateOvfProperty", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("Represents an OVF property value assignment. 5.5")]
    public class InstantiateOvfPropertyType {

        /// <summary>
        /// The class ID of the product section to which the property belongs. false 5.5 always
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("The class ID of the product section to which the property belongs. false 5.5 always")]
        [System.Xml.Serialization.XmlElementAttribute("ClassId")]
        public string ClassId {
            get; set;
        }

        /// <summary>
        /// The instance ID of the product section to which the property belongs. false 5.5 always
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("The instance ID of the product section to which the property belongs. false 5.5 always")]
        [System.Xml.Serialization.XmlElementAttribute("InstanceId")]
        public string InstanceId {
            get; set;
        }

        /// <summary>
        /// The key of the OVF property. 5.5 always
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("The key of the OVF property. 5.5 always")]
        [System.Xml.Serialization.XmlElementAttribute("Key")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Key {
            get; set;
        }

        /// <summary>
        /// The value to assign to the OVF property. 5.5 always
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("The value to assign to the OVF property. 5.5 always")]
        [System.Xml.Serialization.XmlElementAttribute("Value")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Value {
            get; set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InstantiateVAppParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CloneVAppParamsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVAppTemplateParamsType))]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents vApp instantiation parameters.")]
    public class InstantiateVAppParamsType : VAppCreationParamsType {
        /// <summary>
        /// always A reference to a source object. One of:&lt;br&gt; vApp&lt;br&gt; vAppTemplate&lt;br&gt; Vm&lt;br&gt; Vms must be powered off and cannot have an independent disk attached. true
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always A reference to a source object. One of:&lt;br&gt; vApp&lt;br&gt; vAppTemplate&lt;br&gt; Vm&lt;br&gt; Vms must be powered off and cannot have an independent disk attached. true")]
        [System.Xml.Serialization.XmlElementAttribute("Source")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public ReferenceType Source {
            get; set;
        }

        /// <summary>
        /// 1.0 always Set to true to delete the source object after the operation completes. false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("1.0 always Set to true to delete the source object after the operation completes. false")]
        [System.Xml.Serialization.XmlElementAttribute("IsSourceDelete")]
        public bool IsSourceDelete {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSourceDeleteSpecified {
            get; set;
        }

        /// <summary>
        /// 5.6 always Represents virtual machine instantiation parameters. false API_VERSION_POST9_1_UPDATE
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.6 always Represents virtual machine instantiation parameters. false API_VERSION_POST9_1_UPDATE")]
        [System.Xml.Serialization.XmlElementAttribute("SourcedVmInstantiationParams")]
        public System.Collections.ObjectModel.Collection<SourcedVmInstantiationParamsType> SourcedVmInstantiationParams {
            get {
                return this._sourcedVmInstantiationParamsField;
            }
            set {
                this._sourcedVmInstantiationParamsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourcedVmInstantiationParamsSpecified {
            get {
                return (this.SourcedVmInstantiationParams != null && this.SourcedVmInstantiationParams.Count != 0);
            }
        }

        public InstantiateVAppParamsType() {
            this._sourcedVmInstantiationParamsField = new System.Collections.ObjectModel.Collection<SourcedVmInstantiationParamsType>();
            this._sourcedItemField = new System.Collections.ObjectModel.Collection<SourcedCompositionItemParamType>();
        }

        /// <summary>
        /// 5.6 always Represents VM instantiation parameters. If this section is present, then SourcedVmInstantiationParamsType section (if present) will be ignored. false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.6 always Represents VM instantiation parameters. If this section is present, then SourcedVmInstantiationParamsType section (if present) will be ignored. false")]
        [System.Xml.Serialization.XmlElementAttribute("SourcedItem")]
        public System.Collections.ObjectModel.Collection<SourcedCompositionItemParamType> SourcedItem {
            get {
                return this._sourcedItemField;
            }
            set {
                this._sourcedItemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourcedItemSpecified {
            get {
                return (this.SourcedItem != null && this.SourcedItem.Count != 0);
            }
        }

        /// <summary>
        /// always Reserved. Unimplemented. false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always Reserved. Unimplemented. false")]
        [System.Xml.Serialization.XmlAttributeAttribute("linkedClone")]
        public bool linkedClone {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool linkedCloneSpecified {
            get; set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SourcedVmInstantiationParamsType> _sourcedVmInstantiationParamsField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SourcedCompositionItemParamType> _sourcedItemField;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InstantiateVAppTemplateParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("InstantiateVAppTemplateParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents vApp template instantiation parameters.")]
    public class InstantiateVAppTemplateParamsType : InstantiateVAppParamsType {
        /// <summary>
        /// always True confirms acceptance of all EULAs in a vApp template. Instantiation fails if this element is missing, empty, or set to false and one or more EulaSection elements are present. false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always True confirms acceptance of all EULAs in a vApp template. Instantiation fails if this element is missing, empty, or set to false and one or more EulaSection elements are present. false")]
        [System.Xml.Serialization.XmlElementAttribute("AllEULAsAccepted")]
        public bool AllEULAsAccepted {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllEULAsAcceptedSpecified {
            get; set;
        }
    }

    /// <summary>
    /// 5.7 A basic type used to pass arguments to the instantiate VDC template operation,
    /// this provides a name and optional description for a VDC instantiated from a template.
    ///
    ///
    /// 5.7
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InstantiateVdcTemplateParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("InstantiateVdcTemplateParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.7 A basic type used to pass arguments to the instantiate VDC template operation, this provides a name and optional description for a VDC instantiated from a template. 5.7")]
    public class InstantiateVdcTemplateParamsType : VCloudExtensibleType {

        /// <summary>
        /// always A reference to a source object, which must be a VDC template. true
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always A reference to a source object, which must be a VDC template. true")]
        [System.Xml.Serialization.XmlElementAttribute("Source")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public ReferenceType Source {
            get; set;
        }

        /// <summary>
        /// always Optional description. false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always Optional description. false")]
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public string Description {
            get; set;
        }

        /// <summary>
        /// always Typically used to name or identify the subject of the request. For example, the name of the object being created or modified. false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always Typically used to name or identify the subject of the request. For example, the name of the object being created or modified. false")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string name {
            get; set;
        }
    }

    /// <summary>
    /// Hardware parameter customization applied to a virtual machine in a vApp when instantiated.
    ///
    ///
    /// 5.5
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InstantiateVmHardwareCustomizationParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("Hardware parameter customization applied to a virtual machine in a vApp when instantiated. 5.5")]
    public class InstantiateVmHardwareCustomizationParamsType : VCloudExtensibleType {
        /// <summary>
        /// The number of vCPUs configured for the virtual machine. Note that if CoresPerSocket is specified in the OVF or included in the customization parameters then the number of CPUs must be evenly divisible by the number of cores per socket. The minimum value is 1. 5.5 always false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("The number of vCPUs configured for the virtual machine. Note that if CoresPerSocket is specified in the OVF or included in the customization parameters then the number of CPUs must be evenly divisible by the number of cores per socket. The minimum value is 1. 5.5 always false")]
        [System.Xml.Serialization.XmlElementAttribute("NumberOfCpus")]
        public int NumberOfCpus {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfCpusSpecified {
            get; set;
        }

        /// <summary>
        /// Specifies the distribution of the total number of CPUs over a number of virtual sockets. The number of vCPUs must be evenly divisible by the number of cores per socket. The minimum value is 1. 5.5 always false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Specifies the distribution of the total number of CPUs over a number of virtual sockets. The number of vCPUs must be evenly divisible by the number of cores per socket. The minimum value is 1. 5.5 always false")]
        [System.Xml.Serialization.XmlElementAttribute("CoresPerSocket")]
        public int CoresPerSocket {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoresPerSocketSpecified {
            get; set;
        }

        /// <summary>
        /// The amount of virtual machine memory in megabytes. Must be a multiple of four. Minimum size is four megabytes. 5.5 always false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("The amount of virtual machine memory in megabytes. Must be a multiple of four. Minimum size is four megabytes. 5.5 always false")]
        [System.Xml.Serialization.XmlElementAttribute("MemorySize")]
        public long MemorySize {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemorySizeSpecified {
            get; set;
        }

        /// <summary>
        /// Parameters of a single disk in the virtual machine. 5.5 always false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Parameters of a single disk in the virtual machine. 5.5 always false")]
        [System.Xml.Serialization.XmlElementAttribute("Disk")]
        public System.Collections.ObjectModel.Collection<InstantiateVmHardwareCustomizationParamsTypeDisk> Disk {
            get {
                return this._diskField;
            }
            set {
                this._diskField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiskSpecified {
            get {
                return (this.Disk != null && this.Disk.Count != 0);
            }
        }

        public InstantiateVmHardwareCustomizationParamsType() {
            this._diskField = new System.Collections.ObjectModel.Collection<InstantiateVmHardwareCustomizationParamsTypeDisk>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InstantiateVmHardwareCustomizationParamsTypeDisk> _diskField;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InstantiateVmHardwareCustomizationParamsTypeDisk", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class InstantiateVmHardwareCustomizationParamsTypeDisk : VCloudExtensibleType {

        /// <summary>
        /// Size of the disk in megabytes. Minimum size is four megabytes. Note that disk size cannot be reduced during instantiation. 5.5 always false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Size of the disk in megabytes. Minimum size is four megabytes. Note that disk size cannot be reduced during instantiation. 5.5 always false")]
        [System.Xml.Serialization.XmlElementAttribute("Size")]
        public long Size {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get; set;
        }

        /// <summary>
        /// always Identifies a specific disk of the virtual machine. This must match the InstanceId in the disk RASD element. 5.5 true
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always Identifies a specific disk of the virtual machine. This must match the InstanceId in the disk RASD element. 5.5 true")]
        [System.Xml.Serialization.XmlAttributeAttribute("instanceId")]
        public string instanceId {
            get; set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("InstantiateVmParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("InstantiateVmParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("Instantiation parameters for a VM in a vApp. 5.5")]
    public class InstantiateVmParamsType : VCloudExtensibleType {

        /// <summary>
        /// Network connection configuration for a VM. false 5.5 always
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Network connection configuration for a VM. false 5.5 always")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkConnectionSection")]
        public NetworkConnectionSectionType NetworkConnectionSection {
            get; set;
        }

        /// <summary>
        /// Represents the computer name that is part of guest customization. false 5.5 always
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Represents the computer name that is part of guest customization. false 5.5 always")]
        [System.Xml.Serialization.XmlElementAttribute("ComputerName")]
        public string ComputerName {
            get; set;
        }

        /// <summary>
        /// The VDC storage profile to use. If set, the value must refer to an existing and enabled storage profile on the VDC. false 5.5 always
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("The VDC storage profile to use. If set, the value must refer to an existing and enabled storage profile on the VDC. false 5.5 always")]
        [System.Xml.Serialization.XmlElementAttribute("VdcStorageProfile")]
        public ReferenceType VdcStorageProfile {
            get; set;
        }

        /// <summary>
        /// Specification of common virtual machine hardware parameters. This is a simple way to customize hardware settings without modifying the source OVF descriptor before uploading it. 5.5 always false
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Specification of common virtual machine hardware parameters. This is a simple way to customize hardware settings without modifying the source OVF descriptor before uploading it. 5.5 always false")]
        [System.Xml.Serialization.XmlElementAttribute("HardwareCustomization")]
        public InstantiateVmHardwareCustomizationParamsType HardwareCustomization {
            get; set;
        }

        /// <summary>
        /// always The ovf:id of the VirtualSystem in the source OVF that the instantiation parameters apply to. 5.5 true
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("always The ovf:id of the VirtualSystem in the source OVF that the instantiation parameters apply to. 5.5 true")]
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string id {
            get; set;
        }
    }
}
