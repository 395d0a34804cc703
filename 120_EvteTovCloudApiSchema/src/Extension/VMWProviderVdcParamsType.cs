namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWProviderVdcParamsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWProviderVdcParams", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("Parameters to create or update a Provider vDC.")]
    public class VMWProviderVdcParamsType : ParamsType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VimObjectRefType> _resourcePoolRefs;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> _vimServer;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _storageProfile;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<HostObjectRefType> _hostRefs;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool _autoCreateNetworkPool = true;

        public VMWProviderVdcParamsType() {
            this._resourcePoolRefs = new System.Collections.ObjectModel.Collection<VimObjectRefType>();
            this._vimServer = new System.Collections.ObjectModel.Collection<ReferenceType>();
            this._storageProfile = new System.Collections.ObjectModel.Collection<string>();
            this._hostRefs = new System.Collections.ObjectModel.Collection<HostObjectRefType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("ResourcePoolRefs")]
        [System.Xml.Serialization.XmlArrayItemAttribute("VimObjectRef", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("5.1 always Resource pools backing this provider vDC. You must specify a resource pool that is not used by (and is not the child of a resource pool used by) any other provider vDC. true")]
        public System.Collections.ObjectModel.Collection<VimObjectRefType> ResourcePoolRefs {
            get {
                return _resourcePoolRefs;
            }
            set {
                _resourcePoolRefs = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VimServer")]
        [System.ComponentModel.Description("5.1 always The vCenter server that provides the resource pools and datastores. A valid reference is required on create. On modify, this element is required for schema validation, but its contents cannot be changed. true")]
        public System.Collections.ObjectModel.Collection<ReferenceType> VimServer {
            get {
                return _vimServer;
            }
            set {
                _vimServer = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VimServerSpecified {
            get {
                return ((this.VimServer != null) 
                            && (this.VimServer.Count != 0));
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NsxTManagerReference")]
        [System.ComponentModel.Description("none An optional reference to a Registered NSX-T Manager to back networking operations for this Provider vDC. false")]
        public ReferenceType NsxTManagerReference {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VxlanNetworkPool")]
        [System.ComponentModel.Description("VXLAN_NETWORK_POOL always 33.0 33.0 Deprecated. Use \"NetworkPool\" property. Reference to a VXLAN Network Pool to be assigned to this Provider VDC. Leave empty to have the system create the VXLAN pool and assign it to the Provider VDC. false")]
        public ReferenceType VxlanNetworkPool {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NetworkPool")]
        [System.ComponentModel.Description("33.0 always Reference to a Geneve or VXLAN Network Pool to be assigned to this Provider VDC. Leave empty to have the system create a default VXLAN pool and assign it to the Provider VDC. false")]
        public ReferenceType NetworkPool {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HighestSupportedHardwareVersion")]
        [System.ComponentModel.Description("5.1 always The highest virtual hardware version supported by this Provider vDC. If empty or omitted on creation, the system sets it to the highest virtual hardware version suported by all hosts in the primary resource pool. You can modify it when you add more resource pools. false")]
        public string HighestSupportedHardwareVersion {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IsEnabled")]
        [System.ComponentModel.Description("5.1 always Flag to show the enabled status of provider VDC. false")]
        public bool IsEnabled {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEnabledSpecified {
            get; set;
        }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("StorageProfile")]
        [System.ComponentModel.Description("5.1 none Names of the storage profiles to add to this provider vDC. true")]
        public System.Collections.ObjectModel.Collection<string> StorageProfile {
            get {
                return _storageProfile;
            }
            set {
                _storageProfile = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("HostRefs")]
        [System.Xml.Serialization.XmlArrayItemAttribute("HostObjectRef", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
        [System.ComponentModel.Description("5.1 none List of host which will be prepared. false")]
        public System.Collections.ObjectModel.Collection<HostObjectRefType> HostRefs {
            get {
                return _hostRefs;
            }
            set {
                _hostRefs = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HostRefsSpecified {
            get {
                return ((this.HostRefs != null) 
                            && (this.HostRefs.Count != 0));
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DefaultPassword")]
        [System.ComponentModel.Description("5.1 none The default password which will be used for preparing hosts. false")]
        public string DefaultPassword {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DefaultUsername")]
        [System.ComponentModel.Description("5.1 none The default username which will be used for preparing hosts. false")]
        public string DefaultUsername {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AutoCreateNetworkPool")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.ComponentModel.Description("36.0 always If true, network pool is automatically created if no network pool is specified. Defaults to true. false")]
        public bool AutoCreateNetworkPool {
            get {
                return this._autoCreateNetworkPool;
            }
            set {
                this._autoCreateNetworkPool = value;
            }
        }
    }
}
