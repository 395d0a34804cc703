using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VsanPolicyStatus : DynamicData {
    
    private string idField;
    
    private string expectedValueField;
    
    private string currentValueField;
    
    [XmlElementAttribute(Order=0)]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string expectedValue {
        get {
            return this.expectedValueField;
        }
        set {
            this.expectedValueField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public string currentValue {
        get {
            return this.currentValueField;
        }
        set {
            this.currentValueField = value;
        }
    }
}
