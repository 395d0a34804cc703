using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vim25")]
public class ObjectContent : DynamicData {
    
    private ManagedObjectReference objField;
    
    private DynamicProperty[] propSetField;
    
    private MissingProperty[] missingSetField;
    
    [XmlElementAttribute(Order=0)]
    public ManagedObjectReference obj {
        get {
            return this.objField;
        }
        set {
            this.objField = value;
        }
    }
    
    [XmlElementAttribute("propSet", Order=1)]
    public DynamicProperty[] propSet {
        get {
            return this.propSetField;
        }
        set {
            this.propSetField = value;
        }
    }
    
    [XmlElementAttribute("missingSet", Order=2)]
    public MissingProperty[] missingSet {
        get {
            return this.missingSetField;
        }
        set {
            this.missingSetField = value;
        }
    }
}
