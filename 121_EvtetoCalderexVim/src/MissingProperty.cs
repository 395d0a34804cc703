using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vim25")]
public class MissingProperty : DynamicData {
    
    private string pathField;
    
    private LocalizedMethodFault faultField;
    
    [XmlElementAttribute(Order=0)]
    public string path {
        get {
            return this.pathField;
        }
        set {
            this.pathField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public LocalizedMethodFault fault {
        get {
            return this.faultField;
        }
        set {
            this.faultField = value;
        }
    }
}
