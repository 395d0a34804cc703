using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VsanHostComponentSyncState : DynamicData {
    
    private string uuidField;
    
    private string diskUuidField;
    
    private string hostUuidField;
    
    private long bytesToSyncField;
    
    private long recoveryETAField;
    
    private bool recoveryETAFieldSpecified;
    
    private string[] reasonsField;
    
    [XmlElementAttribute(Order=0)]
    public string uuid {
        get {
            return this.uuidField;
        }
        set {
            this.uuidField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string diskUuid {
        get {
            return this.diskUuidField;
        }
        set {
            this.diskUuidField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public string hostUuid {
        get {
            return this.hostUuidField;
        }
        set {
            this.hostUuidField = value;
        }
    }
    
    [XmlElementAttribute(Order=3)]
    public long bytesToSync {
        get {
            return this.bytesToSyncField;
        }
        set {
            this.bytesToSyncField = value;
        }
    }
    
    [XmlElementAttribute(Order=4)]
    public long recoveryETA {
        get {
            return this.recoveryETAField;
        }
        set {
            this.recoveryETAField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool recoveryETASpecified {
        get {
            return this.recoveryETAFieldSpecified;
        }
        set {
            this.recoveryETAFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute("reasons", Order=5)]
    public string[] reasons {
        get {
            return this.reasonsField;
        }
        set {
            this.reasonsField = value;
        }
    }
}
