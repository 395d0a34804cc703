using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vim25")]
public class PropertyFilterUpdate : DynamicData {
    
    private ManagedObjectReference filterField;
    
    private ObjectUpdate[] objectSetField;
    
    private MissingObject[] missingSetField;
    
    [XmlElementAttribute(Order=0)]
    public ManagedObjectReference filter {
        get {
            return this.filterField;
        }
        set {
            this.filterField = value;
        }
    }
    
    [XmlElementAttribute("objectSet", Order=1)]
    public ObjectUpdate[] objectSet {
        get {
            return this.objectSetField;
        }
        set {
            this.objectSetField = value;
        }
    }
    
    [XmlElementAttribute("missingSet", Order=2)]
    public MissingObject[] missingSet {
        get {
            return this.missingSetField;
        }
        set {
            this.missingSetField = value;
        }
    }
}
