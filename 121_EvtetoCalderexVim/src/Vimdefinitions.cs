namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterHclInfo : DynamicData {
        
        private System.DateTime hclDbLastUpdateField;
        
        private bool hclDbLastUpdateFieldSpecified;
        
        private string hclDbAgeHealthField;
        
        private VsanHostHclInfo[] hostResultsField;
        
        private VsanUpdateItem[] updateItemsField;
        
        private bool hclDbAbsentField;
        
        private bool hclDbAbsentFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime hclDbLastUpdate {
            get {
                return this.hclDbLastUpdateField;
            }
            set {
                this.hclDbLastUpdateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hclDbLastUpdateSpecified {
            get {
                return this.hclDbLastUpdateFieldSpecified;
            }
            set {
                this.hclDbLastUpdateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string hclDbAgeHealth {
            get {
                return this.hclDbAgeHealthField;
            }
            set {
                this.hclDbAgeHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostResults", Order=2)]
        public VsanHostHclInfo[] hostResults {
            get {
                return this.hostResultsField;
            }
            set {
                this.hostResultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("updateItems", Namespace="urn:vsan", Order=3)]
        public VsanUpdateItem[] updateItems {
            get {
                return this.updateItemsField;
            }
            set {
                this.updateItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=4)]
        public bool hclDbAbsent {
            get {
                return this.hclDbAbsentField;
            }
            set {
                this.hclDbAbsentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hclDbAbsentSpecified {
            get {
                return this.hclDbAbsentFieldSpecified;
            }
            set {
                this.hclDbAbsentFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanHostHclInfo : DynamicData {
        
        private string hostnameField;
        
        private bool hclCheckedField;
        
        private string releaseNameField;
        
        private LocalizedMethodFault errorField;
        
        private VsanHclControllerInfo[] controllersField;
        
        private VsanHclNicInfo[] pnicsField;
        
        private ManagedObjectReference hostField;
        
        private VsanHclComputeResource computeResourceField;
        
        private string[] vsanHostCompatibilityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool hclChecked {
            get {
                return this.hclCheckedField;
            }
            set {
                this.hclCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string releaseName {
            get {
                return this.releaseNameField;
            }
            set {
                this.releaseNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LocalizedMethodFault error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("controllers", Order=4)]
        public VsanHclControllerInfo[] controllers {
            get {
                return this.controllersField;
            }
            set {
                this.controllersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pnics", Namespace="urn:vsan", Order=5)]
        public VsanHclNicInfo[] pnics {
            get {
                return this.pnicsField;
            }
            set {
                this.pnicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=6)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=7)]
        public VsanHclComputeResource computeResource {
            get {
                return this.computeResourceField;
            }
            set {
                this.computeResourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vsanHostCompatibility", Namespace="urn:vsan", Order=8)]
        public string[] vsanHostCompatibility {
            get {
                return this.vsanHostCompatibilityField;
            }
            set {
                this.vsanHostCompatibilityField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanHclControllerInfo : DynamicData {
        
        private string deviceNameField;
        
        private string deviceDisplayNameField;
        
        private string driverNameField;
        
        private string driverVersionField;
        
        private long vendorIdField;
        
        private bool vendorIdFieldSpecified;
        
        private long deviceIdField;
        
        private bool deviceIdFieldSpecified;
        
        private long subVendorIdField;
        
        private bool subVendorIdFieldSpecified;
        
        private long subDeviceIdField;
        
        private bool subDeviceIdFieldSpecified;
        
        private KeyValue[] extraInfoField;
        
        private bool deviceOnHclField;
        
        private bool deviceOnHclFieldSpecified;
        
        private bool releaseSupportedField;
        
        private bool releaseSupportedFieldSpecified;
        
        private string[] releasesOnHclField;
        
        private string[] driverVersionsOnHclField;
        
        private bool driverVersionSupportedField;
        
        private bool driverVersionSupportedFieldSpecified;
        
        private bool fwVersionSupportedField;
        
        private bool fwVersionSupportedFieldSpecified;
        
        private string[] fwVersionOnHclField;
        
        private bool cacheConfigSupportedField;
        
        private bool cacheConfigSupportedFieldSpecified;
        
        private string[] cacheConfigOnHclField;
        
        private bool raidConfigSupportedField;
        
        private bool raidConfigSupportedFieldSpecified;
        
        private string[] raidConfigOnHclField;
        
        private string fwVersionField;
        
        private string raidConfigField;
        
        private string cacheConfigField;
        
        private VsanHostCimProviderInfo cimProviderInfoField;
        
        private bool usedByVsanField;
        
        private bool usedByVsanFieldSpecified;
        
        private VsanHclDiskInfo[] disksField;
        
        private LocalizedMethodFault1[] issuesField;
        
        private string[] remediableIssuesField;
        
        private VsanHclDriverInfo[] driversOnHclField;
        
        private string fwAuxVersionField;
        
        private long queueDepthField;
        
        private bool queueDepthFieldSpecified;
        
        private long queueDepthOnHclField;
        
        private bool queueDepthOnHclFieldSpecified;
        
        private bool queueDepthSupportedField;
        
        private bool queueDepthSupportedFieldSpecified;
        
        private string diskModeField;
        
        private string[] diskModeOnHclField;
        
        private bool diskModeSupportedField;
        
        private bool diskModeSupportedFieldSpecified;
        
        private string toolNameField;
        
        private string toolVersionField;
        
        private string productIdField;
        
        private long diskCapacityField;
        
        private bool diskCapacityFieldSpecified;
        
        private VsanVcgDeviceInfo[] vcgEntryInfoField;
        
        private string controllerTypeField;
        
        private int userSelectedVcgIdField;
        
        private bool userSelectedVcgIdFieldSpecified;
        
        private string[] vsanCompatibilityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string deviceDisplayName {
            get {
                return this.deviceDisplayNameField;
            }
            set {
                this.deviceDisplayNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string driverName {
            get {
                return this.driverNameField;
            }
            set {
                this.driverNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string driverVersion {
            get {
                return this.driverVersionField;
            }
            set {
                this.driverVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long vendorId {
            get {
                return this.vendorIdField;
            }
            set {
                this.vendorIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vendorIdSpecified {
            get {
                return this.vendorIdFieldSpecified;
            }
            set {
                this.vendorIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long deviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIdSpecified {
            get {
                return this.deviceIdFieldSpecified;
            }
            set {
                this.deviceIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long subVendorId {
            get {
                return this.subVendorIdField;
            }
            set {
                this.subVendorIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subVendorIdSpecified {
            get {
                return this.subVendorIdFieldSpecified;
            }
            set {
                this.subVendorIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long subDeviceId {
            get {
                return this.subDeviceIdField;
            }
            set {
                this.subDeviceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subDeviceIdSpecified {
            get {
                return this.subDeviceIdFieldSpecified;
            }
            set {
                this.subDeviceIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extraInfo", Order=8)]
        public KeyValue[] extraInfo {
            get {
                return this.extraInfoField;
            }
            set {
                this.extraInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool deviceOnHcl {
            get {
                return this.deviceOnHclField;
            }
            set {
                this.deviceOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceOnHclSpecified {
            get {
                return this.deviceOnHclFieldSpecified;
            }
            set {
                this.deviceOnHclFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool releaseSupported {
            get {
                return this.releaseSupportedField;
            }
            set {
                this.releaseSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool releaseSupportedSpecified {
            get {
                return this.releaseSupportedFieldSpecified;
            }
            set {
                this.releaseSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("releasesOnHcl", Order=11)]
        public string[] releasesOnHcl {
            get {
                return this.releasesOnHclField;
            }
            set {
                this.releasesOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("driverVersionsOnHcl", Order=12)]
        public string[] driverVersionsOnHcl {
            get {
                return this.driverVersionsOnHclField;
            }
            set {
                this.driverVersionsOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool driverVersionSupported {
            get {
                return this.driverVersionSupportedField;
            }
            set {
                this.driverVersionSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool driverVersionSupportedSpecified {
            get {
                return this.driverVersionSupportedFieldSpecified;
            }
            set {
                this.driverVersionSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool fwVersionSupported {
            get {
                return this.fwVersionSupportedField;
            }
            set {
                this.fwVersionSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fwVersionSupportedSpecified {
            get {
                return this.fwVersionSupportedFieldSpecified;
            }
            set {
                this.fwVersionSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fwVersionOnHcl", Order=15)]
        public string[] fwVersionOnHcl {
            get {
                return this.fwVersionOnHclField;
            }
            set {
                this.fwVersionOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool cacheConfigSupported {
            get {
                return this.cacheConfigSupportedField;
            }
            set {
                this.cacheConfigSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cacheConfigSupportedSpecified {
            get {
                return this.cacheConfigSupportedFieldSpecified;
            }
            set {
                this.cacheConfigSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cacheConfigOnHcl", Order=17)]
        public string[] cacheConfigOnHcl {
            get {
                return this.cacheConfigOnHclField;
            }
            set {
                this.cacheConfigOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool raidConfigSupported {
            get {
                return this.raidConfigSupportedField;
            }
            set {
                this.raidConfigSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool raidConfigSupportedSpecified {
            get {
                return this.raidConfigSupportedFieldSpecified;
            }
            set {
                this.raidConfigSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("raidConfigOnHcl", Order=19)]
        public string[] raidConfigOnHcl {
            get {
                return this.raidConfigOnHclField;
            }
            set {
                this.raidConfigOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string fwVersion {
            get {
                return this.fwVersionField;
            }
            set {
                this.fwVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string raidConfig {
            get {
                return this.raidConfigField;
            }
            set {
                this.raidConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string cacheConfig {
            get {
                return this.cacheConfigField;
            }
            set {
                this.cacheConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public VsanHostCimProviderInfo cimProviderInfo {
            get {
                return this.cimProviderInfoField;
            }
            set {
                this.cimProviderInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=24)]
        public bool usedByVsan {
            get {
                return this.usedByVsanField;
            }
            set {
                this.usedByVsanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usedByVsanSpecified {
            get {
                return this.usedByVsanFieldSpecified;
            }
            set {
                this.usedByVsanFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("disks", Namespace="urn:vsan", Order=25)]
        public VsanHclDiskInfo[] disks {
            get {
                return this.disksField;
            }
            set {
                this.disksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("issues", Namespace="urn:vsan", Order=26)]
        public LocalizedMethodFault1[] issues {
            get {
                return this.issuesField;
            }
            set {
                this.issuesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("remediableIssues", Namespace="urn:vsan", Order=27)]
        public string[] remediableIssues {
            get {
                return this.remediableIssuesField;
            }
            set {
                this.remediableIssuesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("driversOnHcl", Namespace="urn:vsan", Order=28)]
        public VsanHclDriverInfo[] driversOnHcl {
            get {
                return this.driversOnHclField;
            }
            set {
                this.driversOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=29)]
        public string fwAuxVersion {
            get {
                return this.fwAuxVersionField;
            }
            set {
                this.fwAuxVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=30)]
        public long queueDepth {
            get {
                return this.queueDepthField;
            }
            set {
                this.queueDepthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queueDepthSpecified {
            get {
                return this.queueDepthFieldSpecified;
            }
            set {
                this.queueDepthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=31)]
        public long queueDepthOnHcl {
            get {
                return this.queueDepthOnHclField;
            }
            set {
                this.queueDepthOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queueDepthOnHclSpecified {
            get {
                return this.queueDepthOnHclFieldSpecified;
            }
            set {
                this.queueDepthOnHclFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=32)]
        public bool queueDepthSupported {
            get {
                return this.queueDepthSupportedField;
            }
            set {
                this.queueDepthSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queueDepthSupportedSpecified {
            get {
                return this.queueDepthSupportedFieldSpecified;
            }
            set {
                this.queueDepthSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=33)]
        public string diskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("diskModeOnHcl", Namespace="urn:vsan", Order=34)]
        public string[] diskModeOnHcl {
            get {
                return this.diskModeOnHclField;
            }
            set {
                this.diskModeOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=35)]
        public bool diskModeSupported {
            get {
                return this.diskModeSupportedField;
            }
            set {
                this.diskModeSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskModeSupportedSpecified {
            get {
                return this.diskModeSupportedFieldSpecified;
            }
            set {
                this.diskModeSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=36)]
        public string toolName {
            get {
                return this.toolNameField;
            }
            set {
                this.toolNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=37)]
        public string toolVersion {
            get {
                return this.toolVersionField;
            }
            set {
                this.toolVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=38)]
        public string productId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=39)]
        public long diskCapacity {
            get {
                return this.diskCapacityField;
            }
            set {
                this.diskCapacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskCapacitySpecified {
            get {
                return this.diskCapacityFieldSpecified;
            }
            set {
                this.diskCapacityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vcgEntryInfo", Namespace="urn:vsan", Order=40)]
        public VsanVcgDeviceInfo[] vcgEntryInfo {
            get {
                return this.vcgEntryInfoField;
            }
            set {
                this.vcgEntryInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=41)]
        public string controllerType {
            get {
                return this.controllerTypeField;
            }
            set {
                this.controllerTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=42)]
        public int userSelectedVcgId {
            get {
                return this.userSelectedVcgIdField;
            }
            set {
                this.userSelectedVcgIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userSelectedVcgIdSpecified {
            get {
                return this.userSelectedVcgIdFieldSpecified;
            }
            set {
                this.userSelectedVcgIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vsanCompatibility", Namespace="urn:vsan", Order=43)]
        public string[] vsanCompatibility {
            get {
                return this.vsanCompatibilityField;
            }
            set {
                this.vsanCompatibilityField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanHostCimProviderInfo : DynamicData {
        
        private bool cimProviderSupportedField;
        
        private bool cimProviderSupportedFieldSpecified;
        
        private string installedCIMProviderField;
        
        private string[] cimProviderOnHclField;
        
        private VsanDownloadItem[] cimProviderLinksOnHclField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool cimProviderSupported {
            get {
                return this.cimProviderSupportedField;
            }
            set {
                this.cimProviderSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cimProviderSupportedSpecified {
            get {
                return this.cimProviderSupportedFieldSpecified;
            }
            set {
                this.cimProviderSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string installedCIMProvider {
            get {
                return this.installedCIMProviderField;
            }
            set {
                this.installedCIMProviderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cimProviderOnHcl", Order=2)]
        public string[] cimProviderOnHcl {
            get {
                return this.cimProviderOnHclField;
            }
            set {
                this.cimProviderOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cimProviderLinksOnHcl", Namespace="urn:vsan", Order=3)]
        public VsanDownloadItem[] cimProviderLinksOnHcl {
            get {
                return this.cimProviderLinksOnHclField;
            }
            set {
                this.cimProviderLinksOnHclField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHclComputeResource : DynamicData {
        
        private VsanHclMemInfo memoryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanHclMemInfo memory {
            get {
                return this.memoryField;
            }
            set {
                this.memoryField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHclMemInfo : DynamicData {
        
        private long memorySizeField;
        
        private bool memorySizeFieldSpecified;
        
        private string[] vsanHostCompatibilityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long memorySize {
            get {
                return this.memorySizeField;
            }
            set {
                this.memorySizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memorySizeSpecified {
            get {
                return this.memorySizeFieldSpecified;
            }
            set {
                this.memorySizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vsanHostCompatibility", Order=1)]
        public string[] vsanHostCompatibility {
            get {
                return this.vsanHostCompatibilityField;
            }
            set {
                this.vsanHostCompatibilityField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanUpdateItem : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private string typeField;
        
        private string nameField;
        
        private string versionField;
        
        private string existingVersionField;
        
        private bool presentField;
        
        private VsanVibSpec[] vibSpecField;
        
        private string vibTypeField;
        
        private VsanHclFirmwareUpdateSpec firmwareSpecField;
        
        private VsanDownloadItem[] downloadInfoField;
        
        private string eulaField;
        
        private string adapterField;
        
        private string keyField;
        
        private string impactField;
        
        private bool firmwareUnknownField;
        
        private bool firmwareUnknownFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string existingVersion {
            get {
                return this.existingVersionField;
            }
            set {
                this.existingVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool present {
            get {
                return this.presentField;
            }
            set {
                this.presentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vibSpec", Order=6)]
        public VsanVibSpec[] vibSpec {
            get {
                return this.vibSpecField;
            }
            set {
                this.vibSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string vibType {
            get {
                return this.vibTypeField;
            }
            set {
                this.vibTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public VsanHclFirmwareUpdateSpec firmwareSpec {
            get {
                return this.firmwareSpecField;
            }
            set {
                this.firmwareSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("downloadInfo", Order=9)]
        public VsanDownloadItem[] downloadInfo {
            get {
                return this.downloadInfoField;
            }
            set {
                this.downloadInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string eula {
            get {
                return this.eulaField;
            }
            set {
                this.eulaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string adapter {
            get {
                return this.adapterField;
            }
            set {
                this.adapterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string impact {
            get {
                return this.impactField;
            }
            set {
                this.impactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool firmwareUnknown {
            get {
                return this.firmwareUnknownField;
            }
            set {
                this.firmwareUnknownField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firmwareUnknownSpecified {
            get {
                return this.firmwareUnknownFieldSpecified;
            }
            set {
                this.firmwareUnknownFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterHealthGroup : DynamicData {
        
        private string groupIdField;
        
        private string groupNameField;
        
        private string groupHealthField;
        
        private VsanClusterHealthTest[] groupTestsField;
        
        private VsanClusterHealthResultBase[] groupDetailsField;
        
        private bool inProgressField;
        
        private bool inProgressFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string groupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string groupHealth {
            get {
                return this.groupHealthField;
            }
            set {
                this.groupHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("groupTests", Order=3)]
        public VsanClusterHealthTest[] groupTests {
            get {
                return this.groupTestsField;
            }
            set {
                this.groupTestsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("groupDetails", Order=4)]
        public VsanClusterHealthResultBase[] groupDetails {
            get {
                return this.groupDetailsField;
            }
            set {
                this.groupDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=5)]
        public bool inProgress {
            get {
                return this.inProgressField;
            }
            set {
                this.inProgressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inProgressSpecified {
            get {
                return this.inProgressFieldSpecified;
            }
            set {
                this.inProgressFieldSpecified = value;
            }
        }
    }
}
