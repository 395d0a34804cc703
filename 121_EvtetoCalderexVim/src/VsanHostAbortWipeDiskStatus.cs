using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VsanHostAbortWipeDiskStatus : DynamicData {
    
    private string diskField;
    
    private bool successField;
    
    private LocalizableMessage[] reasonField;
    
    [XmlElementAttribute(Order=0)]
    public string disk {
        get {
            return this.diskField;
        }
        set {
            this.diskField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public bool success {
        get {
            return this.successField;
        }
        set {
            this.successField = value;
        }
    }
    
    [XmlElementAttribute("reason", Order=2)]
    public LocalizableMessage[] reason {
        get {
            return this.reasonField;
        }
        set {
            this.reasonField = value;
        }
    }
}
