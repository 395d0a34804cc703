namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("BrandingSettingsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("BrandingSettings", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Information used to customize the vCloud Director Web console. Include provider-" +
        "specific text and values.")]
    public class BrandingSettingsType : ResourceType {
        
        [System.Xml.Serialization.XmlElementAttribute("CompanyName")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Text to display in the vCloud Director Web console header and footer. true")]
        public string CompanyName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LoginPageCustomizationTheme", DataType="hexBinary")]
        [System.ComponentModel.DescriptionAttribute("always 5.1 Allows setting a login page custom theme. See the online help for more informat" +
            "ion.")]
        public byte[] LoginPageCustomizationTheme {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Theme")]
        [System.ComponentModel.DescriptionAttribute("always Deprecated. Use PreviewCustomTheme and FinalCustomTheme instead. false")]
        public string Theme {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PreviewCustomTheme", DataType="hexBinary")]
        [System.ComponentModel.DescriptionAttribute("always 5.1 Allows setting a custom theme. See the online help for more information. fals" +
            "e")]
        public byte[] PreviewCustomTheme {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FinalCustomTheme", DataType="hexBinary")]
        [System.ComponentModel.DescriptionAttribute("always 5.1 The online help provides information on how you can customize the vCloud Dire" +
            "ctor Web console theme. false")]
        public byte[] FinalCustomTheme {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AboutCompanyUrl")]
        [System.ComponentModel.DescriptionAttribute("always A URL to a site that provides additional information about your company. false" +
            "")]
        public string AboutCompanyUrl {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SupportUrl")]
        [System.ComponentModel.DescriptionAttribute("always A URL to a site that provides support information from your company. This URL" +
            " will be used for the Support link in the the vCloud Director Web console Help" +
            " menu. false")]
        public string SupportUrl {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SignUpUrl")]
        [System.ComponentModel.DescriptionAttribute("always A URL to a site that allows a user to sign up for vCloud Director services pro" +
            "vided by your company. This URL will be used for the Sign Up link on the vCloud" +
            " Director Web console Login page. false")]
        public string SignUpUrl {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ForgotUserNameOrPasswordURL")]
        [System.ComponentModel.DescriptionAttribute("always A URL to a site that allows a user of your company\'s vCloud Director service to" +
            " recover a forgotten user name or password. This URL will be used for the Forgo" +
            "t Password link on the vCloud Director Web console Login page. false")]
        public string ForgotUserNameOrPasswordURL {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("BundleUploadParamsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("BundleUploadParams", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 Parameters for initializing an upload session for an extension service local" +
        "ization bundle.")]
    public class BundleUploadParamsType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("fileSize")]
        [System.ComponentModel.DescriptionAttribute("create Size in bytes of the extension service localization bundle that will be u" +
            "ploaded. true")]
        public long fileSize {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSizeSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("serviceNamespace")]
        [System.ComponentModel.DescriptionAttribute("create The service namespace to which this extension service localization bund" +
            "le applies. true")]
        public string serviceNamespace {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("BundleUploadSocketType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("BundleUploadSocket", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 Upload information for an extension service localization bundle.")]
    public class BundleUploadSocketType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("uploadLocation")]
        [System.ComponentModel.DescriptionAttribute("none Upload URL for an extension service localization bundle. false")]
        public string uploadLocation {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CatalogSettingsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CatalogSettings", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.5 Catalog settings for this cloud")]
    public class CatalogSettingsType : ResourceType {
        
        [System.Xml.Serialization.XmlElementAttribute("isSyncEnabled")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always True to enable the synchronization of external catalogs. true")]
        public bool isSyncEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SyncStartDate", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("always Date and Time at which the synchronization will start. false")]
        public System.DateTime SyncStartDate {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SyncStartDateSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SyncStopDate", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("always Date and Time at which the synchronization will stop. false")]
        public System.DateTime SyncStopDate {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SyncStopDateSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NextSyncDate", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("none Date and Time at which the next synchronization will start. false")]
        public System.DateTime NextSyncDate {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NextSyncDateSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RefreshInterval")]
        [System.ComponentModel.DescriptionAttribute("always Number of hours between attempts to synchronize with external catalogs. Default" +
            " is 24 hours. false")]
        public long RefreshInterval {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefreshIntervalSpecified {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CbmDataType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CbmData", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("Internal use only.")]
    public class CbmDataType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlElementAttribute("VimServer")]
        [System.ComponentModel.DescriptionAttribute("A reference to the vCenter.")]
        public ReferenceType VimServer {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BackingRef")]
        [System.ComponentModel.DescriptionAttribute("The backingRef.")]
        public string BackingRef {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BackingRefType")]
        [System.ComponentModel.DescriptionAttribute("The type of the backingRef. It could be one of pg, dvpg or virtualWire.")]
        public string BackingRefType {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ComponentManagerSettingsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ComponentManagerSettings", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.5 Represents parameters to register vCloud Director with Component Manager. " +
        "true")]
    public class ComponentManagerSettingsType : ResourceType {
        
        [System.Xml.Serialization.XmlElementAttribute("CMUrl")]
        [System.ComponentModel.DescriptionAttribute("none Component Manager IP Address. Required to register. 5.5 true")]
        public string CMUrl {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SSOAdminUsername")]
        [System.ComponentModel.DescriptionAttribute("none User name with SSO admin privileges for Component Manager. 5.5 true")]
        public string SSOAdminUsername {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SSOAdminPassword")]
        [System.ComponentModel.DescriptionAttribute("none Admin password for Component Manager. 5.5 true")]
        public string SSOAdminPassword {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CpomSettingsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CpomSettings", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("32.0 Specifies default CPoM settings for all organizations in the system.")]
    public class CpomSettingsType : ResourceType {
        
        [System.Xml.Serialization.XmlElementAttribute("MaxActiveSddcProxyQuota")]
        [System.ComponentModel.DescriptionAttribute("always Maximum number of active SDDC proxies allowed for the system. A value of -1 me" +
            "ans there is no maximum. A value of 0 means the system cannot enable any SDDC pr" +
            "oxies. false")]
        public int MaxActiveSddcProxyQuota {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxActiveSddcProxyQuotaSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MaxActiveSddcProxyPerUserQuota")]
        [System.ComponentModel.DescriptionAttribute("always Maximum number of active SDDC proxies per user allowed for the system. A valu" +
            "e of -1 means there is no maximum. A value of 0 means the system cannot enable a" +
            "ny SDDC proxies. false")]
        public int MaxActiveSddcProxyPerUserQuota {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxActiveSddcProxyPerUserQuotaSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SddcProxiedHostConnectionTimeoutSeconds")]
        [System.ComponentModel.DescriptionAttribute("always Timeout value for connecting to an SDDC proxied host (in seconds). Any value " +
            "less than 1 is invalid. false")]
        public int SddcProxiedHostConnectionTimeoutSeconds {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SddcProxiedHostConnectionTimeoutSecondsSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AllowVcTenantAndProviderScoped")]
        [System.ComponentModel.DescriptionAttribute("33.0 always True to allow VCs to be both provider scoped (used to back a PVDC), and " +
            "tenant scoped (encapsulated within an SDDC). false")]
        public bool AllowVcTenantAndProviderScoped {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowVcTenantAndProviderScopedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AllowInsecureSddcProxying")]
        [System.ComponentModel.DescriptionAttribute("always True to allow proxying over insecure HTTP in addition to HTTPS. It is recomme" +
            "nded that insecure proxying be left disabled. false")]
        public bool AllowInsecureSddcProxying {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowInsecureSddcProxyingSpecified {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("DatastoreReferences", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("Collection of datastore references. 1.5")]
    public class DatastoreReferences : ReferencesType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DatastoresType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Datastores", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("TENANT_STORAGE_MIGRATION Represents a list of datastores.")]
    public class DatastoresType : ResourceType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> _datastore;
        
        [System.Xml.Serialization.XmlElementAttribute("Datastore")]
        [System.ComponentModel.DescriptionAttribute("none Reference to a datastore. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> Datastore {
            get {
                return this._datastore;
            }
            set {
                this._datastore = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool DatastoreSpecified {
            get {
                return ((this.Datastore != null) 
                            && (this.Datastore.Count != 0));
            }
        }
        
        public DatastoresType() {
            this._datastore = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DatastoreType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Datastore", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("Represents datastore object. 1.5")]
    public class DatastoreType : EntityType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VimObjectRefType> _members;
        
        [System.Xml.Serialization.XmlElementAttribute("VimObjectRef")]
        [System.ComponentModel.DescriptionAttribute("none The VIM object reference to this datastore. false")]
        public VimObjectRefType VimObjectRef {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Enabled")]
        [System.ComponentModel.DescriptionAttribute("Indicates whether the datastore is enabled. false")]
        public bool Enabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Busy")]
        [System.ComponentModel.DescriptionAttribute("none Indicates whether the datastore is busy. false")]
        public bool Busy {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BusySpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VAAIForFpEnabled")]
        [System.ComponentModel.DescriptionAttribute("always Indicates whether the VAAI native snapshots for Fast Provisioning is enabled" +
            ". false")]
        public bool VAAIForFpEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VAAIForFpEnabledSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ThresholdYellowGb")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Minimum free space, in GB, to trigger a yellow status for the datastore. tru" +
            "e")]
        public int ThresholdYellowGb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ThresholdRedGb")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Minimum free space, in GB, to trigger a red status for the datastore. true")]
        public int ThresholdRedGb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SystemMessages")]
        [System.ComponentModel.DescriptionAttribute("none System messages for the datastore. false")]
        public string SystemMessages {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DatastoreFsType")]
        [System.ComponentModel.DescriptionAttribute("none Filesystem type of the datastore. false")]
        public string DatastoreFsType {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VcDisplayName")]
        [System.ComponentModel.DescriptionAttribute("none vCenter display name of the datastore. false")]
        public string VcDisplayName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MountHost")]
        [System.ComponentModel.DescriptionAttribute("none Datastore mount host. false")]
        public string MountHost {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MountDirectory")]
        [System.ComponentModel.DescriptionAttribute("none Datastore mountpoint. false")]
        public string MountDirectory {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalCapacityMb")]
        [System.ComponentModel.DescriptionAttribute("none Total capacity, in MB, of the datastore. false")]
        public double TotalCapacityMb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalCapacityMbSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalCapacityGb")]
        [System.ComponentModel.DescriptionAttribute("none Total capacity, in GB, of the datastore. false")]
        public double TotalCapacityGb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalCapacityGbSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UsedCapacityMb")]
        [System.ComponentModel.DescriptionAttribute("none Used capacity, in MB, of the datastore. false")]
        public double UsedCapacityMb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsedCapacityMbSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UsedCapacityGb")]
        [System.ComponentModel.DescriptionAttribute("none Used capacity, in GB, of the datastore. false")]
        public double UsedCapacityGb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsedCapacityGbSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UsedCapacityPercent")]
        [System.ComponentModel.DescriptionAttribute("none Used capacity of the datastore, as a percentage. false")]
        public double UsedCapacityPercent {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsedCapacityPercentSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProvisionedSpaceMb")]
        [System.ComponentModel.DescriptionAttribute("none Provisioned capacity, in MB, of the datastore. false")]
        public double ProvisionedSpaceMb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProvisionedSpaceMbSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProvisionedSpaceGb")]
        [System.ComponentModel.DescriptionAttribute("none Provisioned capacity, in GB, of the datastore. false")]
        public double ProvisionedSpaceGb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProvisionedSpaceGbSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RequestedStorageMb")]
        [System.ComponentModel.DescriptionAttribute("none Requested storage, in MB, for all the vCloud Director VMs on the datastore. fal" +
            "se")]
        public double RequestedStorageMb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequestedStorageMbSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RequestedStorageGb")]
        [System.ComponentModel.DescriptionAttribute("none Requested storage, in GB, for all the vCloud Director VMs on the datastore. fa" +
            "lse")]
        public double RequestedStorageGb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequestedStorageGbSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vimPropertyPageUrl")]
        [System.ComponentModel.DescriptionAttribute("none URL to the VIM property page of the datastore host. false")]
        public string vimPropertyPageUrl {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("Members")]
        [System.Xml.Serialization.XmlArrayItemAttribute("VimObjectRef", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
        [System.ComponentModel.DescriptionAttribute("none Member datastores of a datastore cluster. Standalone datastore has empty colle" +
            "ction. false")]
        public System.Collections.ObjectModel.Collection<VimObjectRefType> Members {
            get {
                return this._members;
            }
            set {
                this._members = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool MembersSpecified {
            get {
                return ((this.Members != null) 
                            && (this.Members.Count != 0));
            }
        }
        
        public DatastoreType() {
            this._members = new System.Collections.ObjectModel.Collection<VimObjectRefType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Distributed")]
        [System.ComponentModel.DescriptionAttribute("none Read-only field that is true if this datastore has been marked as distribute" +
            "d in VCenter server. A distributed datastore is expected to have peers in other " +
            "sites that are kept in sync via some external mechanism and can be leveraged to " +
            "facilitate sharing of catalog contents. false")]
        public bool Distributed {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistributedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DistributionHealth")]
        [System.ComponentModel.DescriptionAttribute("none Read-only field that represents the health of the distribution. One of \"Healt" +
            "hy\" or \"Degraded.\" Distribution health of a datastore is degraded if any peer " +
            "site\'s heartbeat is not detected on this datastore in the last X minutes. Where" +
            " X is a configurable property and defaults to 5 minutes. false")]
        public string DistributionHealth {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DiskDatastoreType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.6 A pair of VM disk\'s instance ID and the datastore where the disk is locate" +
        "d.")]
    public class DiskDatastoreType : VimObjectRefType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("instanceId")]
        [System.ComponentModel.DescriptionAttribute("always InstanceId of the disk located on this datastore. false 5.6")]
        public string instanceId {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("EmailSettingsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("EmailSettings", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Represents system email settings.")]
    public class EmailSettingsType : ResourceType {
        
        [System.Xml.Serialization.XmlElementAttribute("SenderEmailAddress")]
        [System.ComponentModel.DescriptionAttribute("always Sender email address in an email notification or alert. false")]
        public string SenderEmailAddress {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EmailSubjectPrefix")]
        [System.ComponentModel.DescriptionAttribute("always The prefix used in the email subject line for all email notifications and al" +
            "erts from the system. false")]
        public string EmailSubjectPrefix {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AlertEmailToAllAdmins")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always True if alert emails should be sent to to all system administrators. true")]
        public bool AlertEmailToAllAdmins {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AlertEmailTo")]
        [System.ComponentModel.DescriptionAttribute("always A comma-separated list of email addresses to send alert messages to. false")]
        public string AlertEmailTo {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SmtpSettings")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("The SMTP server for email notifications and alerts. true")]
        public SmtpSettingsType SmtpSettings {
            get;
            set;
        }
    }
}
