using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vim25")]
public class ObjectUpdate : DynamicData {
    
    private ObjectUpdateKind kindField;
    
    private ManagedObjectReference objField;
    
    private PropertyChange[] changeSetField;
    
    private MissingProperty[] missingSetField;
    
    [XmlElementAttribute(Order=0)]
    public ObjectUpdateKind kind {
        get {
            return this.kindField;
        }
        set {
            this.kindField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public ManagedObjectReference obj {
        get {
            return this.objField;
        }
        set {
            this.objField = value;
        }
    }
    
    [XmlElementAttribute("changeSet", Order=2)]
    public PropertyChange[] changeSet {
        get {
            return this.changeSetField;
        }
        set {
            this.changeSetField = value;
        }
    }
    
    [XmlElementAttribute("missingSet", Order=3)]
    public MissingProperty[] missingSet {
        get {
            return this.missingSetField;
        }
        set {
            this.missingSetField = value;
        }
    }
}
