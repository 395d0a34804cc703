using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VsanXvcResultItem : DynamicData {
    
    private VsanXvcQueryPropertyValue[] propertyValuesField;
    
    [XmlElementAttribute("propertyValues", Order=0)]
    public VsanXvcQueryPropertyValue[] propertyValues {
        get {
            return this.propertyValuesField;
        }
        set {
            this.propertyValuesField = value;
        }
    }
}
