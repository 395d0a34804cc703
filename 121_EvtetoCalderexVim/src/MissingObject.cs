using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vim25")]
public class MissingObject : DynamicData {
    
    private ManagedObjectReference objField;
    
    private LocalizedMethodFault faultField;
    
    [XmlElementAttribute(Order=0)]
    public ManagedObjectReference obj {
        get {
            return this.objField;
        }
        set {
            this.objField = value;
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
