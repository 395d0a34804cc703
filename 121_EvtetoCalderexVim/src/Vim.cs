namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class CryptoKeyId : DynamicData {
        
        private string keyIdField;
        
        private KeyProviderId providerIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string keyId {
            get {
                return this.keyIdField;
            }
            set {
                this.keyIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KeyProviderId providerId {
            get {
                return this.providerIdField;
            }
            set {
                this.providerIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDiskFlatVer2BackingInfo : VirtualDeviceFileBackingInfo {
        
        private string diskModeField;
        
        private bool splitField;
        
        private bool splitFieldSpecified;
        
        private bool writeThroughField;
        
        private bool writeThroughFieldSpecified;
        
        private bool thinProvisionedField;
        
        private bool thinProvisionedFieldSpecified;
        
        private bool eagerlyScrubField;
        
        private bool eagerlyScrubFieldSpecified;
        
        private string uuidField;
        
        private string contentIdField;
        
        private string changeIdField;
        
        private VirtualDiskFlatVer2BackingInfo parentField;
        
        private string deltaDiskFormatField;
        
        private bool digestEnabledField;
        
        private bool digestEnabledFieldSpecified;
        
        private int deltaGrainSizeField;
        
        private bool deltaGrainSizeFieldSpecified;
        
        private string deltaDiskFormatVariantField;
        
        private string sharingField;
        
        private CryptoKeyId keyIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string diskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool splitSpecified {
            get {
                return this.splitFieldSpecified;
            }
            set {
                this.splitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool writeThrough {
            get {
                return this.writeThroughField;
            }
            set {
                this.writeThroughField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeThroughSpecified {
            get {
                return this.writeThroughFieldSpecified;
            }
            set {
                this.writeThroughFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool thinProvisioned {
            get {
                return this.thinProvisionedField;
            }
            set {
                this.thinProvisionedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thinProvisionedSpecified {
            get {
                return this.thinProvisionedFieldSpecified;
            }
            set {
                this.thinProvisionedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool eagerlyScrub {
            get {
                return this.eagerlyScrubField;
            }
            set {
                this.eagerlyScrubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eagerlyScrubSpecified {
            get {
                return this.eagerlyScrubFieldSpecified;
            }
            set {
                this.eagerlyScrubFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string contentId {
            get {
                return this.contentIdField;
            }
            set {
                this.contentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string changeId {
            get {
                return this.changeIdField;
            }
            set {
                this.changeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public VirtualDiskFlatVer2BackingInfo parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string deltaDiskFormat {
            get {
                return this.deltaDiskFormatField;
            }
            set {
                this.deltaDiskFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool digestEnabled {
            get {
                return this.digestEnabledField;
            }
            set {
                this.digestEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digestEnabledSpecified {
            get {
                return this.digestEnabledFieldSpecified;
            }
            set {
                this.digestEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int deltaGrainSize {
            get {
                return this.deltaGrainSizeField;
            }
            set {
                this.deltaGrainSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deltaGrainSizeSpecified {
            get {
                return this.deltaGrainSizeFieldSpecified;
            }
            set {
                this.deltaGrainSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string deltaDiskFormatVariant {
            get {
                return this.deltaDiskFormatVariantField;
            }
            set {
                this.deltaDiskFormatVariantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string sharing {
            get {
                return this.sharingField;
            }
            set {
                this.sharingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public CryptoKeyId keyId {
            get {
                return this.keyIdField;
            }
            set {
                this.keyIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDiskFlatVer1BackingInfo : VirtualDeviceFileBackingInfo {
        
        private string diskModeField;
        
        private bool splitField;
        
        private bool splitFieldSpecified;
        
        private bool writeThroughField;
        
        private bool writeThroughFieldSpecified;
        
        private string contentIdField;
        
        private VirtualDiskFlatVer1BackingInfo parentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string diskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool splitSpecified {
            get {
                return this.splitFieldSpecified;
            }
            set {
                this.splitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool writeThrough {
            get {
                return this.writeThroughField;
            }
            set {
                this.writeThroughField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeThroughSpecified {
            get {
                return this.writeThroughFieldSpecified;
            }
            set {
                this.writeThroughFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string contentId {
            get {
                return this.contentIdField;
            }
            set {
                this.contentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VirtualDiskFlatVer1BackingInfo parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDiskSparseVer2BackingInfo : VirtualDeviceFileBackingInfo {
        
        private string diskModeField;
        
        private bool splitField;
        
        private bool splitFieldSpecified;
        
        private bool writeThroughField;
        
        private bool writeThroughFieldSpecified;
        
        private long spaceUsedInKBField;
        
        private bool spaceUsedInKBFieldSpecified;
        
        private string uuidField;
        
        private string contentIdField;
        
        private string changeIdField;
        
        private VirtualDiskSparseVer2BackingInfo parentField;
        
        private CryptoKeyId keyIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string diskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool splitSpecified {
            get {
                return this.splitFieldSpecified;
            }
            set {
                this.splitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool writeThrough {
            get {
                return this.writeThroughField;
            }
            set {
                this.writeThroughField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeThroughSpecified {
            get {
                return this.writeThroughFieldSpecified;
            }
            set {
                this.writeThroughFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long spaceUsedInKB {
            get {
                return this.spaceUsedInKBField;
            }
            set {
                this.spaceUsedInKBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUsedInKBSpecified {
            get {
                return this.spaceUsedInKBFieldSpecified;
            }
            set {
                this.spaceUsedInKBFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string contentId {
            get {
                return this.contentIdField;
            }
            set {
                this.contentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string changeId {
            get {
                return this.changeIdField;
            }
            set {
                this.changeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public VirtualDiskSparseVer2BackingInfo parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CryptoKeyId keyId {
            get {
                return this.keyIdField;
            }
            set {
                this.keyIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDiskSparseVer1BackingInfo : VirtualDeviceFileBackingInfo {
        
        private string diskModeField;
        
        private bool splitField;
        
        private bool splitFieldSpecified;
        
        private bool writeThroughField;
        
        private bool writeThroughFieldSpecified;
        
        private long spaceUsedInKBField;
        
        private bool spaceUsedInKBFieldSpecified;
        
        private string contentIdField;
        
        private VirtualDiskSparseVer1BackingInfo parentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string diskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool splitSpecified {
            get {
                return this.splitFieldSpecified;
            }
            set {
                this.splitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool writeThrough {
            get {
                return this.writeThroughField;
            }
            set {
                this.writeThroughField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeThroughSpecified {
            get {
                return this.writeThroughFieldSpecified;
            }
            set {
                this.writeThroughFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long spaceUsedInKB {
            get {
                return this.spaceUsedInKBField;
            }
            set {
                this.spaceUsedInKBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUsedInKBSpecified {
            get {
                return this.spaceUsedInKBFieldSpecified;
            }
            set {
                this.spaceUsedInKBFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string contentId {
            get {
                return this.contentIdField;
            }
            set {
                this.contentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VirtualDiskSparseVer1BackingInfo parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualCdromIsoBackingInfo : VirtualDeviceFileBackingInfo {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanClusterQueryShareSnapshotsRequestType {
        
        private ManagedObjectReference _thisField;
        
        private VsanFileShareSnapshotQuerySpec querySpecField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanFileShareSnapshotQuerySpec querySpec {
            get {
                return this.querySpecField;
            }
            set {
                this.querySpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanFileShareSnapshotQuerySpec : DynamicData {
        
        private string shareUuidField;
        
        private string[] snapshotNamesField;
        
        private System.DateTime startTimeField;
        
        private bool startTimeFieldSpecified;
        
        private System.DateTime endTimeField;
        
        private bool endTimeFieldSpecified;
        
        private int pageSizeField;
        
        private bool pageSizeFieldSpecified;
        
        private int pageNumberField;
        
        private bool pageNumberFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string shareUuid {
            get {
                return this.shareUuidField;
            }
            set {
                this.shareUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("snapshotNames", Order=1)]
        public string[] snapshotNames {
            get {
                return this.snapshotNamesField;
            }
            set {
                this.snapshotNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified {
            get {
                return this.startTimeFieldSpecified;
            }
            set {
                this.startTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime endTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endTimeSpecified {
            get {
                return this.endTimeFieldSpecified;
            }
            set {
                this.endTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int pageSize {
            get {
                return this.pageSizeField;
            }
            set {
                this.pageSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageSizeSpecified {
            get {
                return this.pageSizeFieldSpecified;
            }
            set {
                this.pageSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int pageNumber {
            get {
                return this.pageNumberField;
            }
            set {
                this.pageNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageNumberSpecified {
            get {
                return this.pageNumberFieldSpecified;
            }
            set {
                this.pageNumberFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanClusterRemoveShareSnapshotRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string shareUuidField;
        
        private string snapshotNameField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string shareUuid {
            get {
                return this.shareUuidField;
            }
            set {
                this.shareUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string snapshotName {
            get {
                return this.snapshotNameField;
            }
            set {
                this.snapshotNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanClusterCreateShareSnapshotRequestType {
        
        private ManagedObjectReference _thisField;
        
        private VsanFileShareSnapshotConfig configField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanFileShareSnapshotConfig config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanFileShareSnapshotConfig : DynamicData {
        
        private string shareUuidField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string shareUuid {
            get {
                return this.shareUuidField;
            }
            set {
                this.shareUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanRebalanceFileServiceRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanUpgradeFsvmRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanClusterQueryFileSharesRequestType {
        
        private ManagedObjectReference _thisField;
        
        private VsanFileShareQuerySpec querySpecField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanFileShareQuerySpec querySpec {
            get {
                return this.querySpecField;
            }
            set {
                this.querySpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanFileShareQuerySpec : DynamicData {
        
        private string domainNameField;
        
        private string[] uuidsField;
        
        private string[] namesField;
        
        private string offsetField;
        
        private long limitField;
        
        private bool limitFieldSpecified;
        
        private string[] managedByField;
        
        private string[] protocolsField;
        
        private long pageNumberField;
        
        private bool pageNumberFieldSpecified;
        
        private VsanFileShareQueryProperties propertiesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string domainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uuids", Order=1)]
        public string[] uuids {
            get {
                return this.uuidsField;
            }
            set {
                this.uuidsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("names", Order=2)]
        public string[] names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitSpecified {
            get {
                return this.limitFieldSpecified;
            }
            set {
                this.limitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("managedBy", Order=5)]
        public string[] managedBy {
            get {
                return this.managedByField;
            }
            set {
                this.managedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("protocols", Order=6)]
        public string[] protocols {
            get {
                return this.protocolsField;
            }
            set {
                this.protocolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long pageNumber {
            get {
                return this.pageNumberField;
            }
            set {
                this.pageNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageNumberSpecified {
            get {
                return this.pageNumberFieldSpecified;
            }
            set {
                this.pageNumberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public VsanFileShareQueryProperties properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanFileShareQueryProperties : DynamicData {
        
        private bool includeBasicField;
        
        private bool includeBasicFieldSpecified;
        
        private bool includeUsedCapacityField;
        
        private bool includeUsedCapacityFieldSpecified;
        
        private bool includeVsanObjectUuidsField;
        
        private bool includeVsanObjectUuidsFieldSpecified;
        
        private bool includeAllLabelsField;
        
        private bool includeAllLabelsFieldSpecified;
        
        private string[] labelKeysField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool includeBasic {
            get {
                return this.includeBasicField;
            }
            set {
                this.includeBasicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeBasicSpecified {
            get {
                return this.includeBasicFieldSpecified;
            }
            set {
                this.includeBasicFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool includeUsedCapacity {
            get {
                return this.includeUsedCapacityField;
            }
            set {
                this.includeUsedCapacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeUsedCapacitySpecified {
            get {
                return this.includeUsedCapacityFieldSpecified;
            }
            set {
                this.includeUsedCapacityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool includeVsanObjectUuids {
            get {
                return this.includeVsanObjectUuidsField;
            }
            set {
                this.includeVsanObjectUuidsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeVsanObjectUuidsSpecified {
            get {
                return this.includeVsanObjectUuidsFieldSpecified;
            }
            set {
                this.includeVsanObjectUuidsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool includeAllLabels {
            get {
                return this.includeAllLabelsField;
            }
            set {
                this.includeAllLabelsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeAllLabelsSpecified {
            get {
                return this.includeAllLabelsFieldSpecified;
            }
            set {
                this.includeAllLabelsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("labelKeys", Order=4)]
        public string[] labelKeys {
            get {
                return this.labelKeysField;
            }
            set {
                this.labelKeysField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanClusterRemoveShareRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string shareUuidField;
        
        private ManagedObjectReference clusterField;
        
        private bool forceField;
        
        private bool forceFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string shareUuid {
            get {
                return this.shareUuidField;
            }
            set {
                this.shareUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool force {
            get {
                return this.forceField;
            }
            set {
                this.forceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceSpecified {
            get {
                return this.forceFieldSpecified;
            }
            set {
                this.forceFieldSpecified = value;
            }
        }
    }
}
