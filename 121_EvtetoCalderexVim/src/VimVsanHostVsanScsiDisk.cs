using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VimVsanHostVsanScsiDisk : DynamicData {
    
    private HostDiskDimensionsLba capacityField;
    
    private long usedCapacityField;
    
    private bool usedCapacityFieldSpecified;
    
    private string devicePathField;
    
    private bool ssdField;
    
    private bool ssdFieldSpecified;
    
    private bool localDiskField;
    
    private bool localDiskFieldSpecified;
    
    private string scsiDiskTypeField;
    
    private string uuidField;
    
    private string[] operationalStateField;
    
    private string canonicalNameField;
    
    private string displayNameField;
    
    private string lunTypeField;
    
    private string vendorField;
    
    private string modelField;
    
    private HostMountInfo mountInfoField;
    
    [XmlElementAttribute(Order=0)]
    public HostDiskDimensionsLba capacity {
        get {
            return this.capacityField;
        }
        set {
            this.capacityField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public long usedCapacity {
        get {
            return this.usedCapacityField;
        }
        set {
            this.usedCapacityField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool usedCapacitySpecified {
        get {
            return this.usedCapacityFieldSpecified;
        }
        set {
            this.usedCapacityFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public string devicePath {
        get {
            return this.devicePathField;
        }
        set {
            this.devicePathField = value;
        }
    }
    
    [XmlElementAttribute(Order=3)]
    public bool ssd {
        get {
            return this.ssdField;
        }
        set {
            this.ssdField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool ssdSpecified {
        get {
            return this.ssdFieldSpecified;
        }
        set {
            this.ssdFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(Order=4)]
    public bool localDisk {
        get {
            return this.localDiskField;
        }
        set {
            this.localDiskField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool localDiskSpecified {
        get {
            return this.localDiskFieldSpecified;
        }
        set {
            this.localDiskFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(Order=5)]
    public string scsiDiskType {
        get {
            return this.scsiDiskTypeField;
        }
        set {
            this.scsiDiskTypeField = value;
        }
    }
    
    [XmlElementAttribute(Order=6)]
    public string uuid {
        get {
            return this.uuidField;
        }
        set {
            this.uuidField = value;
        }
    }
    
    [XmlElementAttribute("operationalState", Order=7)]
    public string[] operationalState {
        get {
            return this.operationalStateField;
        }
        set {
            this.operationalStateField = value;
        }
    }
    
    [XmlElementAttribute(Order=8)]
    public string canonicalName {
        get {
            return this.canonicalNameField;
        }
        set {
            this.canonicalNameField = value;
        }
    }
    
    [XmlElementAttribute(Order=9)]
    public string displayName {
        get {
            return this.displayNameField;
        }
        set {
            this.displayNameField = value;
        }
    }
    
    [XmlElementAttribute(Order=10)]
    public string lunType {
        get {
            return this.lunTypeField;
        }
        set {
            this.lunTypeField = value;
        }
    }
    
    [XmlElementAttribute(Order=11)]
    public string vendor {
        get {
            return this.vendorField;
        }
        set {
            this.vendorField = value;
        }
    }
    
    [XmlElementAttribute(Order=12)]
    public string model {
        get {
            return this.modelField;
        }
        set {
            this.modelField = value;
        }
    }
    
    [XmlElementAttribute(Order=13)]
    public HostMountInfo mountInfo {
        get {
            return this.mountInfoField;
        }
        set {
            this.mountInfoField = value;
        }
    }
}
