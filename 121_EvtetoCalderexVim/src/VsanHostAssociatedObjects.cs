using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VsanHostAssociatedObjects : DynamicData {
    
    private string spbmProfileIdField;
    
    private int spbmProfileGenerationNumField;
    
    private string[] vsanObjectsField;
    
    [XmlElementAttribute(Order=0)]
    public string spbmProfileId {
        get {
            return this.spbmProfileIdField;
        }
        set {
            this.spbmProfileIdField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public int spbmProfileGenerationNum {
        get {
            return this.spbmProfileGenerationNumField;
        }
        set {
            this.spbmProfileGenerationNumField = value;
        }
    }
    
    [XmlElementAttribute("vsanObjects", Order=2)]
    public string[] vsanObjects {
        get {
            return this.vsanObjectsField;
        }
        set {
            this.vsanObjectsField = value;
        }
    }
}
