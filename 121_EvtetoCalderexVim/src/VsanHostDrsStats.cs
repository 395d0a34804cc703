using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VsanHostDrsStats : DynamicData {
    
    private ManagedObjectReference hostField;
    
    private byte[] statsField;
    
    private bool readLocalityPresentedField;
    
    private bool readLocalityPresentedFieldSpecified;
    
    [XmlElementAttribute(Order=0)]
    public ManagedObjectReference host {
        get {
            return this.hostField;
        }
        set {
            this.hostField = value;
        }
    }
    
    [XmlElementAttribute(DataType="base64Binary", Order=1)]
    public byte[] stats {
        get {
            return this.statsField;
        }
        set {
            this.statsField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public bool readLocalityPresented {
        get {
            return this.readLocalityPresentedField;
        }
        set {
            this.readLocalityPresentedField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool readLocalityPresentedSpecified {
        get {
            return this.readLocalityPresentedFieldSpecified;
        }
        set {
            this.readLocalityPresentedFieldSpecified = value;
        }
    }
}
