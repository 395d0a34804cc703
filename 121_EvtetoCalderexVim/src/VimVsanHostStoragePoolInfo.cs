using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VimVsanHostStoragePoolInfo : DynamicData {
    
    private VimVsanHostStoragePoolDiskInfo[] storagePoolDisksField;
    
    [XmlElementAttribute("storagePoolDisks", Order=0)]
    public VimVsanHostStoragePoolDiskInfo[] storagePoolDisks {
        get {
            return this.storagePoolDisksField;
        }
        set {
            this.storagePoolDisksField = value;
        }
    }
}
