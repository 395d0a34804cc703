namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanPhysicalDiskHealth : DynamicData {
        
        private string nameField;
        
        private string uuidField;
        
        private bool inCmmdsField;
        
        private bool inVsiField;
        
        private long dedupScopeField;
        
        private bool dedupScopeFieldSpecified;
        
        private int formatVersionField;
        
        private bool formatVersionFieldSpecified;
        
        private int isAllFlashField;
        
        private bool isAllFlashFieldSpecified;
        
        private int congestionValueField;
        
        private bool congestionValueFieldSpecified;
        
        private string congestionAreaField;
        
        private string congestionHealthField;
        
        private string metadataHealthField;
        
        private string operationalHealthDescriptionField;
        
        private string operationalHealthField;
        
        private string dedupUsageHealthField;
        
        private string capacityHealthField;
        
        private string summaryHealthField;
        
        private long capacityField;
        
        private bool capacityFieldSpecified;
        
        private long usedCapacityField;
        
        private bool usedCapacityFieldSpecified;
        
        private long reservedCapacityField;
        
        private bool reservedCapacityFieldSpecified;
        
        private long totalBytesField;
        
        private bool totalBytesFieldSpecified;
        
        private long freeBytesField;
        
        private bool freeBytesFieldSpecified;
        
        private long hashedBytesField;
        
        private bool hashedBytesFieldSpecified;
        
        private long dedupedBytesField;
        
        private bool dedupedBytesFieldSpecified;
        
        private HostScsiDisk scsiDiskField;
        
        private long usedComponentsField;
        
        private bool usedComponentsFieldSpecified;
        
        private long maxComponentsField;
        
        private bool maxComponentsFieldSpecified;
        
        private string compLimitHealthField;
        
        private bool encryptionEnabledField;
        
        private bool encryptionEnabledFieldSpecified;
        
        private string kmsProviderIdField;
        
        private string kekIdField;
        
        private long dekGenerationIdField;
        
        private bool dekGenerationIdFieldSpecified;
        
        private bool encryptedUnlockedField;
        
        private bool encryptedUnlockedFieldSpecified;
        
        private VsanDiskRebalanceResult rebalanceResultField;
        
        private string dekIdField;
        
        private bool kekVerifierHealthField;
        
        private bool kekVerifierHealthFieldSpecified;
        
        private bool dekVerifierHealthField;
        
        private bool dekVerifierHealthFieldSpecified;
        
        private long logicalCapacityField;
        
        private bool logicalCapacityFieldSpecified;
        
        private long logicalCapacityUsedField;
        
        private bool logicalCapacityUsedFieldSpecified;
        
        private string logicalCapacityHealthField;
        
        private string vsanDiskGroupUuidField;
        
        private bool dgLayoutIssueField;
        
        private bool dgLayoutIssueFieldSpecified;
        
        private long usedMetadataComponentsField;
        
        private bool usedMetadataComponentsFieldSpecified;
        
        private long maxMetadataComponentsField;
        
        private bool maxMetadataComponentsFieldSpecified;
        
        private string pendingClusterDekIdField;
        
        private bool dmekVerifierHealthField;
        
        private bool dmekVerifierHealthFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool inCmmds {
            get {
                return this.inCmmdsField;
            }
            set {
                this.inCmmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool inVsi {
            get {
                return this.inVsiField;
            }
            set {
                this.inVsiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long dedupScope {
            get {
                return this.dedupScopeField;
            }
            set {
                this.dedupScopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dedupScopeSpecified {
            get {
                return this.dedupScopeFieldSpecified;
            }
            set {
                this.dedupScopeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int formatVersion {
            get {
                return this.formatVersionField;
            }
            set {
                this.formatVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool formatVersionSpecified {
            get {
                return this.formatVersionFieldSpecified;
            }
            set {
                this.formatVersionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int isAllFlash {
            get {
                return this.isAllFlashField;
            }
            set {
                this.isAllFlashField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAllFlashSpecified {
            get {
                return this.isAllFlashFieldSpecified;
            }
            set {
                this.isAllFlashFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int congestionValue {
            get {
                return this.congestionValueField;
            }
            set {
                this.congestionValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool congestionValueSpecified {
            get {
                return this.congestionValueFieldSpecified;
            }
            set {
                this.congestionValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string congestionArea {
            get {
                return this.congestionAreaField;
            }
            set {
                this.congestionAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string congestionHealth {
            get {
                return this.congestionHealthField;
            }
            set {
                this.congestionHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string metadataHealth {
            get {
                return this.metadataHealthField;
            }
            set {
                this.metadataHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string operationalHealthDescription {
            get {
                return this.operationalHealthDescriptionField;
            }
            set {
                this.operationalHealthDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string operationalHealth {
            get {
                return this.operationalHealthField;
            }
            set {
                this.operationalHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string dedupUsageHealth {
            get {
                return this.dedupUsageHealthField;
            }
            set {
                this.dedupUsageHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string capacityHealth {
            get {
                return this.capacityHealthField;
            }
            set {
                this.capacityHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string summaryHealth {
            get {
                return this.summaryHealthField;
            }
            set {
                this.summaryHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public long capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacitySpecified {
            get {
                return this.capacityFieldSpecified;
            }
            set {
                this.capacityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public long usedCapacity {
            get {
                return this.usedCapacityField;
            }
            set {
                this.usedCapacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usedCapacitySpecified {
            get {
                return this.usedCapacityFieldSpecified;
            }
            set {
                this.usedCapacityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public long reservedCapacity {
            get {
                return this.reservedCapacityField;
            }
            set {
                this.reservedCapacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservedCapacitySpecified {
            get {
                return this.reservedCapacityFieldSpecified;
            }
            set {
                this.reservedCapacityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public long totalBytes {
            get {
                return this.totalBytesField;
            }
            set {
                this.totalBytesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalBytesSpecified {
            get {
                return this.totalBytesFieldSpecified;
            }
            set {
                this.totalBytesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public long freeBytes {
            get {
                return this.freeBytesField;
            }
            set {
                this.freeBytesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freeBytesSpecified {
            get {
                return this.freeBytesFieldSpecified;
            }
            set {
                this.freeBytesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public long hashedBytes {
            get {
                return this.hashedBytesField;
            }
            set {
                this.hashedBytesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hashedBytesSpecified {
            get {
                return this.hashedBytesFieldSpecified;
            }
            set {
                this.hashedBytesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public long dedupedBytes {
            get {
                return this.dedupedBytesField;
            }
            set {
                this.dedupedBytesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dedupedBytesSpecified {
            get {
                return this.dedupedBytesFieldSpecified;
            }
            set {
                this.dedupedBytesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public HostScsiDisk scsiDisk {
            get {
                return this.scsiDiskField;
            }
            set {
                this.scsiDiskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public long usedComponents {
            get {
                return this.usedComponentsField;
            }
            set {
                this.usedComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usedComponentsSpecified {
            get {
                return this.usedComponentsFieldSpecified;
            }
            set {
                this.usedComponentsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public long maxComponents {
            get {
                return this.maxComponentsField;
            }
            set {
                this.maxComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxComponentsSpecified {
            get {
                return this.maxComponentsFieldSpecified;
            }
            set {
                this.maxComponentsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string compLimitHealth {
            get {
                return this.compLimitHealthField;
            }
            set {
                this.compLimitHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=27)]
        public bool encryptionEnabled {
            get {
                return this.encryptionEnabledField;
            }
            set {
                this.encryptionEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptionEnabledSpecified {
            get {
                return this.encryptionEnabledFieldSpecified;
            }
            set {
                this.encryptionEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=28)]
        public string kmsProviderId {
            get {
                return this.kmsProviderIdField;
            }
            set {
                this.kmsProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=29)]
        public string kekId {
            get {
                return this.kekIdField;
            }
            set {
                this.kekIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=30)]
        public long dekGenerationId {
            get {
                return this.dekGenerationIdField;
            }
            set {
                this.dekGenerationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dekGenerationIdSpecified {
            get {
                return this.dekGenerationIdFieldSpecified;
            }
            set {
                this.dekGenerationIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=31)]
        public bool encryptedUnlocked {
            get {
                return this.encryptedUnlockedField;
            }
            set {
                this.encryptedUnlockedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptedUnlockedSpecified {
            get {
                return this.encryptedUnlockedFieldSpecified;
            }
            set {
                this.encryptedUnlockedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=32)]
        public VsanDiskRebalanceResult rebalanceResult {
            get {
                return this.rebalanceResultField;
            }
            set {
                this.rebalanceResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=33)]
        public string dekId {
            get {
                return this.dekIdField;
            }
            set {
                this.dekIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=34)]
        public bool kekVerifierHealth {
            get {
                return this.kekVerifierHealthField;
            }
            set {
                this.kekVerifierHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kekVerifierHealthSpecified {
            get {
                return this.kekVerifierHealthFieldSpecified;
            }
            set {
                this.kekVerifierHealthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=35)]
        public bool dekVerifierHealth {
            get {
                return this.dekVerifierHealthField;
            }
            set {
                this.dekVerifierHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dekVerifierHealthSpecified {
            get {
                return this.dekVerifierHealthFieldSpecified;
            }
            set {
                this.dekVerifierHealthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=36)]
        public long logicalCapacity {
            get {
                return this.logicalCapacityField;
            }
            set {
                this.logicalCapacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logicalCapacitySpecified {
            get {
                return this.logicalCapacityFieldSpecified;
            }
            set {
                this.logicalCapacityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=37)]
        public long logicalCapacityUsed {
            get {
                return this.logicalCapacityUsedField;
            }
            set {
                this.logicalCapacityUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logicalCapacityUsedSpecified {
            get {
                return this.logicalCapacityUsedFieldSpecified;
            }
            set {
                this.logicalCapacityUsedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=38)]
        public string logicalCapacityHealth {
            get {
                return this.logicalCapacityHealthField;
            }
            set {
                this.logicalCapacityHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=39)]
        public string vsanDiskGroupUuid {
            get {
                return this.vsanDiskGroupUuidField;
            }
            set {
                this.vsanDiskGroupUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=40)]
        public bool dgLayoutIssue {
            get {
                return this.dgLayoutIssueField;
            }
            set {
                this.dgLayoutIssueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dgLayoutIssueSpecified {
            get {
                return this.dgLayoutIssueFieldSpecified;
            }
            set {
                this.dgLayoutIssueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=41)]
        public long usedMetadataComponents {
            get {
                return this.usedMetadataComponentsField;
            }
            set {
                this.usedMetadataComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usedMetadataComponentsSpecified {
            get {
                return this.usedMetadataComponentsFieldSpecified;
            }
            set {
                this.usedMetadataComponentsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=42)]
        public long maxMetadataComponents {
            get {
                return this.maxMetadataComponentsField;
            }
            set {
                this.maxMetadataComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMetadataComponentsSpecified {
            get {
                return this.maxMetadataComponentsFieldSpecified;
            }
            set {
                this.maxMetadataComponentsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=43)]
        public string pendingClusterDekId {
            get {
                return this.pendingClusterDekIdField;
            }
            set {
                this.pendingClusterDekIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=44)]
        public bool dmekVerifierHealth {
            get {
                return this.dmekVerifierHealthField;
            }
            set {
                this.dmekVerifierHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dmekVerifierHealthSpecified {
            get {
                return this.dmekVerifierHealthFieldSpecified;
            }
            set {
                this.dmekVerifierHealthFieldSpecified = value;
            }
        }
    }
}
