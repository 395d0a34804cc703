using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VimVsanHostTrimDiskEntry : DynamicData {
    
    private string diskNameField;
    
    private string diskTypeField;
    
    [XmlElementAttribute(Order=0)]
    public string diskName {
        get {
            return this.diskNameField;
        }
        set {
            this.diskNameField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string diskType {
        get {
            return this.diskTypeField;
        }
        set {
            this.diskTypeField = value;
        }
    }
}
