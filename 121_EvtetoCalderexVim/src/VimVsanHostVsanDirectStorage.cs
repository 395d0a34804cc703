using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VimVsanHostVsanDirectStorage : DynamicData {
    
    private VimVsanHostVsanScsiDisk[] scsiDisksField;
    
    private string tierField;
    
    [XmlElementAttribute("scsiDisks", Order=0)]
    public VimVsanHostVsanScsiDisk[] scsiDisks {
        get {
            return this.scsiDisksField;
        }
        set {
            this.scsiDisksField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string tier {
        get {
            return this.tierField;
        }
        set {
            this.tierField = value;
        }
    }
}
