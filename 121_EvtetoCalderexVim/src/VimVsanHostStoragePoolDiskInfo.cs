using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VimVsanHostStoragePoolDiskInfo : DynamicData {
    
    private HostScsiDisk diskField;
    
    private string vsanUuidField;
    
    private LocalizedMethodFault1 errorField;
    
    private bool isMountedField;
    
    private bool isMountedFieldSpecified;
    
    private bool isEncryptedField;
    
    private bool isEncryptedFieldSpecified;
    
    private string dekIdField;
    
    private string diskTypeField;
    
    [XmlElementAttribute(Order=0)]
    public HostScsiDisk disk {
        get {
            return this.diskField;
        }
        set {
            this.diskField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string vsanUuid {
        get {
            return this.vsanUuidField;
        }
        set {
            this.vsanUuidField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public LocalizedMethodFault1 error {
        get {
            return this.errorField;
        }
        set {
            this.errorField = value;
        }
    }
    
    [XmlElementAttribute(Order=3)]
    public bool isMounted {
        get {
            return this.isMountedField;
        }
        set {
            this.isMountedField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool isMountedSpecified {
        get {
            return this.isMountedFieldSpecified;
        }
        set {
            this.isMountedFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(Order=4)]
    public bool isEncrypted {
        get {
            return this.isEncryptedField;
        }
        set {
            this.isEncryptedField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool isEncryptedSpecified {
        get {
            return this.isEncryptedFieldSpecified;
        }
        set {
            this.isEncryptedFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(Order=5)]
    public string dekId {
        get {
            return this.dekIdField;
        }
        set {
            this.dekIdField = value;
        }
    }
    
    [XmlElementAttribute(Order=6)]
    public string diskType {
        get {
            return this.diskTypeField;
        }
        set {
            this.diskTypeField = value;
        }
    }
}
