using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VsanHostVsanObjectSyncState : DynamicData {
    
    private string uuidField;
    
    private VsanHostComponentSyncState[] componentsField;
    
    [XmlElementAttribute(Order=0)]
    public string uuid {
        get {
            return this.uuidField;
        }
        set {
            this.uuidField = value;
        }
    }
    
    [XmlElementAttribute("components", Order=1)]
    public VsanHostComponentSyncState[] components {
        get {
            return this.componentsField;
        }
        set {
            this.componentsField = value;
        }
    }
}
