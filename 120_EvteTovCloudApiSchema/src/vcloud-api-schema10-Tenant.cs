using System.Xml.Serialization;
using System.ComponentModel;

namespace EvteTo.vCloud.Api.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("NetworkPoolRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 Type for a single networkPool query result in records format. 1.5 always A single networkPool query result in records format.")]
    public class QueryResultNetworkPoolRecordType : QueryResultRecordType {

        private string nameField;

        private int networkPoolTypeField;

        private bool networkPoolTypeFieldSpecified;

        private string vcNameField;

        private string descriptionField;

        private bool isVCEnabledField;

        private bool isVCEnabledFieldSpecified;

        private bool isBusyField;

        private bool isBusyFieldSpecified;

        private string dvSwitchNameListField;

        private string universalIdField;

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [Description("1.5 none Network pool name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("networkPoolType")]
        [Description("1.5 none Type of networkpool (0=Vlan backed network pool; 1=vNI backed network pool;2=Portgroup backed network pool)")]
        public int networkPoolType {
            get {
                return this.networkPoolTypeField;
            }
            set {
                this.networkPoolTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkPoolTypeSpecified {
            get {
                return this.networkPoolTypeFieldSpecified;
            }
            set {
                this.networkPoolTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("vcName")]
        [Description("1.5 none vcName")]
        public string vcName {
            get {
                return this.vcNameField;
            }
            set {
                this.vcNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("description")]
        [Description("32.0 none Description of the network pool")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("isVCEnabled")]
        [Description("1.5 none isVCEnabled")]
        public bool isVCEnabled {
            get {
                return this.isVCEnabledField;
            }
            set {
                this.isVCEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVCEnabledSpecified {
            get {
                return this.isVCEnabledFieldSpecified;
            }
            set {
                this.isVCEnabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("isBusy")]
        [Description("1.5 none True if this entity is busy")]
        public bool isBusy {
            get {
                return this.isBusyField;
            }
            set {
                this.isBusyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified {
            get {
                return this.isBusyFieldSpecified;
            }
            set {
                this.isBusyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("dvSwitchNameList")]
        [Description("32.0 none")]
        public string dvSwitchNameList {
            get {
                return this.dvSwitchNameListField;
            }
            set {
                this.dvSwitchNameListField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("universalId")]
        [Description("31.0 none cross-vc unique id for universal transport zone")]
        public string universalId {
            get {
                return this.universalIdField;
            }
            set {
                this.universalIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("NetworkRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 Type for a single externalNetwork query result in records format. 1.5 always A single externalNetwork query result in records format.")]
    public class QueryResultNetworkRecordType : QueryResultRecordType {

        private string nameField;

        private string ipScopeIdField;

        private string gatewayField;

        private string netmaskField;

        private int subnetPrefixLengthField;

        private bool subnetPrefixLengthFieldSpecified;

        private string dns1Field;

        private string dns2Field;

        private string dnsSuffixField;

        private bool isBusyField;

        private bool isBusyFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [Description("1.5 none The name of this network.")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("ipScopeId")]
        [Description("1.5 none IP scope object of this network.")]
        public string ipScopeId {
            get {
                return this.ipScopeIdField;
            }
            set {
                this.ipScopeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("gateway")]
        [Description("1.5 none Gateway for the network")]
        public string gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("netmask")]
        [Description("1.5 none Netmask for the network")]
        public string netmask {
            get {
                return this.netmaskField;
            }
            set {
                this.netmaskField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("subnetPrefixLength")]
        [Description("1.5 none Prefix length for the network")]
        public int subnetPrefixLength {
            get {
                return this.subnetPrefixLengthField;
            }
            set {
                this.subnetPrefixLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subnetPrefixLengthSpecified {
            get {
                return this.subnetPrefixLengthFieldSpecified;
            }
            set {
                this.subnetPrefixLengthFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("dns1")]
        [Description("1.5 none Primary DNS for the network")]
        public string dns1 {
            get {
                return this.dns1Field;
            }
            set {
                this.dns1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("dns2")]
        [Description("1.5 none Secondary DNS for the network")]
        public string dns2 {
            get {
                return this.dns2Field;
            }
            set {
                this.dns2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("dnsSuffix")]
        [Description("1.5 none DNS suffix for the network")]
        public string dnsSuffix {
            get {
                return this.dnsSuffixField;
            }
            set {
                this.dnsSuffixField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("isBusy")]
        [Description("1.5 none True if this entity is busy")]
        public bool isBusy {
            get {
                return this.isBusyField;
            }
            set {
                this.isBusyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified {
            get {
                return this.isBusyFieldSpecified;
            }
            set {
                this.isBusyFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("NsxTManagerRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("31.0 Type for a single nsxTManager query result in records format. 31.0 always A single nsxTManager query result in records format.")]
    public class QueryResultNsxTManagerRecordType : QueryResultRecordType {

        private string nameField;

        private string urlField;

        private string versionField;

        private bool globalManagerField;

        private bool globalManagerFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [Description("31.0 none The name of this manager.")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("url")]
        [Description("31.0 none Url")]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("version")]
        [Description("34.0 none NSX-T Manager Version.")]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("globalManager")]
        [Description("38.0 none Whether this is a global NSX-T Manager.")]
        public bool globalManager {
            get {
                return this.globalManagerField;
            }
            set {
                this.globalManagerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool globalManagerSpecified {
            get {
                return this.globalManagerFieldSpecified;
            }
            set {
                this.globalManagerFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgAssociationRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("36.0 Type for a single orgAssociation query result in records format. 36.0 always A single orgAssociation query result in records format.")]
    public class QueryResultOrgAssociationRecordType : QueryResultRecordType {

        private string siteIdField;

        private string localOrgIdField;

        private string orgIdField;

        private string siteNameField;

        private string orgNameField;

        private string statusField;

        [System.Xml.Serialization.XmlAttributeAttribute("siteId")]
        [Description("36.0 none The ID of the associated site")]
        public string siteId {
            get {
                return this.siteIdField;
            }
            set {
                this.siteIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("localOrgId")]
        [Description("36.0 none The ID of the local organization")]
        public string localOrgId {
            get {
                return this.localOrgIdField;
            }
            set {
                this.localOrgIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("orgId")]
        [Description("36.0 none The ID of the associated organization")]
        public string orgId {
            get {
                return this.orgIdField;
            }
            set {
                this.orgIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("siteName")]
        [Description("36.0 none The name of the associated site")]
        public string siteName {
            get {
                return this.siteNameField;
            }
            set {
                this.siteNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("orgName")]
        [Description("36.0 none The name of the associated organization")]
        public string orgName {
            get {
                return this.orgNameField;
            }
            set {
                this.orgNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        [Description("36.0 none The status of the association")]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgNetworkRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 35.0 Type for a single orgNetwork query result in records format. 1.5 35.0 always A single orgNetwork query result in records format.")]
    public class QueryResultOrgNetworkRecordType : QueryResultRecordType {

        private string nameField;

        private string networkPoolField;

        private string networkPoolNameField;

        private string orgField;

        private string ipScopeIdField;

        private bool isIpScopeInheritedField;

        private bool isIpScopeInheritedFieldSpecified;

        private string gatewayField;

        private string netmaskField;

        private int subnetPrefixLengthField;

        private bool subnetPrefixLengthFieldSpecified;

        private string dns1Field;

        private string dns2Field;

        private string dnsSuffixField;

        private bool isBusyField;

        private bool isBusyFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [Description("1.5 none The name of this network.")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("networkPool")]
        [Description("1.5 none Network pool reference or id")]
        public string networkPool {
            get {
                return this.networkPoolField;
            }
            set {
                this.networkPoolField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("networkPoolName")]
        [Description("1.5 none Network pool name")]
        public string networkPoolName {
            get {
                return this.networkPoolNameField;
            }
            set {
                this.networkPoolNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        [Description("1.5 none Organization reference or id")]
        public string org {
            get {
                return this.orgField;
            }
            set {
                this.orgField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("ipScopeId")]
        [Description("1.5 none IP scope object")]
        public string ipScopeId {
            get {
                return this.ipScopeIdField;
            }
            set {
                this.ipScopeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("isIpScopeInherited")]
        [Description("1.5 none True if this network's IP scope is inherited.")]
        public bool isIpScopeInherited {
            get {
                return this.isIpScopeInheritedField;
            }
            set {
                this.isIpScopeInheritedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isIpScopeInheritedSpecified {
            get {
                return this.isIpScopeInheritedFieldSpecified;
            }
            set {
                this.isIpScopeInheritedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("gateway")]
        [Description("1.5 none Gateway")]
        public string gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("netmask")]
        [Description("1.5 none Netmask")]
        public string netmask {
            get {
                return this.netmaskField;
            }
            set {
                this.netmaskField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("subnetPrefixLength")]
        [Description("1.5 none Prefix length")]
        public int subnetPrefixLength {
            get {
                return this.subnetPrefixLengthField;
            }
            set {
                this.subnetPrefixLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subnetPrefixLengthSpecified {
            get {
                return this.subnetPrefixLengthFieldSpecified;
            }
            set {
                this.subnetPrefixLengthFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("dns1")]
        [Description("1.5 none Primary DNS")]
        public string dns1 {
            get {
                return this.dns1Field;
            }
            set {
                this.dns1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("dns2")]
        [Description("1.5 none Secondary DNS")]
        public string dns2 {
            get {
                return this.dns2Field;
            }
            set {
                this.dns2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("dnsSuffix")]
        [Description("1.5 none DNS suffix")]
        public string dnsSuffix {
            get {
                return this.dnsSuffixField;
            }
            set {
                this.dnsSuffixField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("isBusy")]
        [Description("1.5 none True if this entity is busy")]
        public bool isBusy {
            get {
                return this.isBusyField;
            }
            set {
                this.isBusyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified {
            get {
                return this.isBusyFieldSpecified;
            }
            set {
                this.isBusyFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 38.1 Type for a single organization query result in records format. 1.5 38.1 always A single organization query result in records format.")]
    public class QueryResultOrgRecordType : QueryResultRecordType {

        private string nameField;

        private bool isReadOnlyField;

        private bool isReadOnlyFieldSpecified;

        private bool isEnabledField;

        private bool isEnabledFieldSpecified;

        private int deployedVMQuotaField;

        private bool deployedVMQuotaFieldSpecified;

        private int storedVMQuotaField;

        private bool storedVMQuotaFieldSpecified;

        private string displayNameField;

        private bool canPublishCatalogsField;

        private bool canPublishCatalogsFieldSpecified;

        private int numberOfCatalogsField;

        private bool numberOfCatalogsFieldSpecified;

        private int numberOfVdcsField;

        private bool numberOfVdcsFieldSpecified;

        private int numberOfVAppsField;

        private bool numberOfVAppsFieldSpecified;

        private int numberOfGroupsField;

        private bool numberOfGroupsFieldSpecified;

        private int numberOfDisksField;

        private bool numberOfDisksFieldSpecified;

        private bool canPublishExternallyField;

        private bool canPublishExternallyFieldSpecified;

        private bool publishToManagedOrgsAllowedField;

        private bool publishToManagedOrgsAllowedFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [Description("1.5 none Organization name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("isReadOnly")]
        [Description("1.5 none True if this organization is read only")]
        public bool isReadOnly {
            get {
                return this.isReadOnlyField;
            }
            set {
                this.isReadOnlyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isReadOnlySpecified {
            get {
                return this.isReadOnlyFieldSpecified;
            }
            set {
                this.isReadOnlyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("isEnabled")]
        [Description("1.5 none True if this organization is enabled")]
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("deployedVMQuota")]
        [Description("1.5 none Running VMs Quota")]
        public int deployedVMQuota {
            get {
                return this.deployedVMQuotaField;
            }
            set {
                this.deployedVMQuotaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deployedVMQuotaSpecified {
            get {
                return this.deployedVMQuotaFieldSpecified;
            }
            set {
                this.deployedVMQuotaFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("storedVMQuota")]
        [Description("1.5 none Stored VM Quota")]
        public int storedVMQuota {
            get {
                return this.storedVMQuotaField;
            }
            set {
                this.storedVMQuotaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storedVMQuotaSpecified {
            get {
                return this.storedVMQuotaFieldSpecified;
            }
            set {
                this.storedVMQuotaFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("displayName")]
        [Description("1.5 none Display name")]
        public string displayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("canPublishCatalogs")]
        [Description("1.5 none True if users from the organization can publish catalogs")]
        public bool canPublishCatalogs {
            get {
                return this.canPublishCatalogsField;
            }
            set {
                this.canPublishCatalogsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canPublishCatalogsSpecified {
            get {
                return this.canPublishCatalogsFieldSpecified;
            }
            set {
                this.canPublishCatalogsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("numberOfCatalogs")]
        [Description("1.5 none Number of catalogs")]
        public int numberOfCatalogs {
            get {
                return this.numberOfCatalogsField;
            }
            set {
                this.numberOfCatalogsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfCatalogsSpecified {
            get {
                return this.numberOfCatalogsFieldSpecified;
            }
            set {
                this.numberOfCatalogsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("numberOfVdcs")]
        [Description("1.5 none Number of VDCs")]
        public int numberOfVdcs {
            get {
                return this.numberOfVdcsField;
            }
            set {
                this.numberOfVdcsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVdcsSpecified {
            get {
                return this.numberOfVdcsFieldSpecified;
            }
            set {
                this.numberOfVdcsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("numberOfVApps")]
        [Description("1.5 none Number of vApps")]
        public int numberOfVApps {
            get {
                return this.numberOfVAppsField;
            }
            set {
                this.numberOfVAppsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVAppsSpecified {
            get {
                return this.numberOfVAppsFieldSpecified;
            }
            set {
                this.numberOfVAppsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("numberOfGroups")]
        [Description("1.5 none Number of groups")]
        public int numberOfGroups {
            get {
                return this.numberOfGroupsField;
            }
            set {
                this.numberOfGroupsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfGroupsSpecified {
            get {
                return this.numberOfGroupsFieldSpecified;
            }
            set {
                this.numberOfGroupsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("numberOfDisks")]
        [Description("5.1 none Number of disks")]
        public int numberOfDisks {
            get {
                return this.numberOfDisksField;
            }
            set {
                this.numberOfDisksField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDisksSpecified {
            get {
                return this.numberOfDisksFieldSpecified;
            }
            set {
                this.numberOfDisksFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("canPublishExternally")]
        [Description("36.0 none")]
        public bool canPublishExternally {
            get {
                return this.canPublishExternallyField;
            }
            set {
                this.canPublishExternallyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canPublishExternallySpecified {
            get {
                return this.canPublishExternallyFieldSpecified;
            }
            set {
                this.canPublishExternallyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("publishToManagedOrgsAllowed")]
        [Description("39.0 none True if this organization is allowed to share catalogs to their managed organizations.")]
        public bool publishToManagedOrgsAllowed {
            get {
                return this.publishToManagedOrgsAllowedField;
            }
            set {
                this.publishToManagedOrgsAllowedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishToManagedOrgsAllowedSpecified {
            get {
                return this.publishToManagedOrgsAllowedFieldSpecified;
            }
            set {
                this.publishToManagedOrgsAllowedFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgVdcNetworkRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("5.1 35.0 Type for a single orgVdcNetwork query result in records format. 5.1 35.0 always A single orgVdcNetwork query result in records format.")]
    public class QueryResultOrgVdcNetworkRecordType : QueryResultRecordType {

        private string nameField;

        private string defaultGatewayField;

        private string netmaskField;

        private int subnetPrefixLengthField;

        private bool subnetPrefixLengthFieldSpecified;

        private string dns1Field;

        private string dns2Field;

        private string dnsSuffixField;

        private int linkTypeField;

        private bool linkTypeFieldSpecified;

        private string connectedToField;

        private string vdcField;

        private bool isBusyField;

        private bool isBusyFieldSpecified;

        private bool isSharedField;

        private bool isSharedFieldSpecified;

        private string vdcNameField;

        private bool isIpScopeInheritedField;

        private bool isIpScopeInheritedFieldSpecified;

        private int usedIpCountField;

        private bool usedIpCountFieldSpecified;

        private int totalIpCountField;

        private bool totalIpCountFieldSpecified;

        private int interfaceTypeField;

        private bool interfaceTypeFieldSpecified;

        private string crossVdcNetworkIdField;

        private string vdcGroupIdField;

        private string crossVdcNetworkLocationIdField;

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [Description("5.1 none Network Name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("defaultGateway")]
        [Description("5.1 none Default Gateway")]
        public string defaultGateway {
            get {
                return this.defaultGatewayField;
            }
            set {
                this.defaultGatewayField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("netmask")]
        [Description("5.1 none Netmask")]
        public string netmask {
            get {
                return this.netmaskField;
            }
            set {
                this.netmaskField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("subnetPrefixLength")]
        [Description("5.1 none Prefix length")]
        public int subnetPrefixLength {
            get {
                return this.subnetPrefixLengthField;
            }
            set {
                this.subnetPrefixLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subnetPrefixLengthSpecified {
            get {
                return this.subnetPrefixLengthFieldSpecified;
            }
            set {
                this.subnetPrefixLengthFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("dns1")]
        [Description("5.1 none Primary DNS")]
        public string dns1 {
            get {
                return this.dns1Field;
            }
            set {
                this.dns1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("dns2")]
        [Description("5.1 none Secondary DNS")]
        public string dns2 {
            get {
                return this.dns2Field;
            }
            set {
                this.dns2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("dnsSuffix")]
        [Description("5.1 none DNS Suffix")]
        public string dnsSuffix {
            get {
                return this.dnsSuffixField;
            }
            set {
                this.dnsSuffixField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("linkType")]
        [Description("5.1 none Link Type")]
        public int linkType {
            get {
                return this.linkTypeField;
            }
            set {
                this.linkTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool linkTypeSpecified {
            get {
                return this.linkTypeFieldSpecified;
            }
            set {
                this.linkTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("connectedTo")]
        [Description("5.1 none Network or Gateway that it connects to")]
        public string connectedTo {
            get {
                return this.connectedToField;
            }
            set {
                this.connectedToField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("vdc")]
        [Description("5.1 none VDC Reference or ID")]
        public string vdc {
            get {
                return this.vdcField;
            }
            set {
                this.vdcField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("isBusy")]
        [Description("5.1 none True if this network is busy.")]
        public bool isBusy {
            get {
                return this.isBusyField;
            }
            set {
                this.isBusyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified {
            get {
                return this.isBusyFieldSpecified;
            }
            set {
                this.isBusyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("isShared")]
        [Description("5.1 none True if this network is shared.")]
        public bool isShared {
            get {
                return this.isSharedField;
            }
            set {
                this.isSharedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSharedSpecified {
            get {
                return this.isSharedFieldSpecified;
            }
            set {
                this.isSharedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("vdcName")]
        [Description("5.1 none VDC Name")]
        public string vdcName {
            get {
                return this.vdcNameField;
            }
            set {
                this.vdcNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("isIpScopeInherited")]
        [Description("5.1 none True if this network's IP scope is inherited.")]
        public bool isIpScopeInherited {
            get {
                return this.isIpScopeInheritedField;
            }
            set {
                this.isIpScopeInheritedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isIpScopeInheritedSpecified {
            get {
                return this.isIpScopeInheritedFieldSpecified;
            }
            set {
                this.isIpScopeInheritedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("usedIpCount")]
        [Description("29.0 none Used IP Count")]
        public int usedIpCount {
            get {
                return this.usedIpCountField;
            }
            set {
                this.usedIpCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usedIpCountSpecified {
            get {
                return this.usedIpCountFieldSpecified;
            }
            set {
                this.usedIpCountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("totalIpCount")]
        [Description("29.0 none Total IP Count")]
        public int totalIpCount {
            get {
                return this.totalIpCountField;
            }
            set {
                this.totalIpCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalIpCountSpecified {
            get {
                return this.totalIpCountFieldSpecified;
            }
            set {
                this.totalIpCountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("interfaceType")]
        [Description("29.0 none Interface Type")]
        public int interfaceType {
            get {
                return this.interfaceTypeField;
            }
            set {
                this.interfaceTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interfaceTypeSpecified {
            get {
                return this.interfaceTypeFieldSpecified;
            }
            set {
                this.interfaceTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("crossVdcNetworkId")]
        [Description("31.0 none Owner cross-vdc network Id")]
        public string crossVdcNetworkId {
            get {
                return this.crossVdcNetworkIdField;
            }
            set {
                this.crossVdcNetworkIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("vdcGroupId")]
        [Description("31.0 none vDC Group Id of owning cross-vdc network")]
        public string vdcGroupId {
            get {
                return this.vdcGroupIdField;
            }
            set {
                this.vdcGroupIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("crossVdcNetworkLocationId")]
        [Description("31.0 none Org and Site Ids of cross-vdc network")]
        public string crossVdcNetworkLocationId {
            get {
                return this.crossVdcNetworkLocationIdField;
            }
            set {
                this.crossVdcNetworkLocationIdField = value;
            }
        }

    }
}
