using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vim25")]
public class PropertyChange : DynamicData {
    
    private string nameField;
    
    private PropertyChangeOp opField;
    
    private object valField;
    
    [XmlElementAttribute(Order=0)]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public PropertyChangeOp op {
        get {
            return this.opField;
        }
        set {
            this.opField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public object val {
        get {
            return this.valField;
        }
        set {
            this.valField = value;
        }
    }
}
