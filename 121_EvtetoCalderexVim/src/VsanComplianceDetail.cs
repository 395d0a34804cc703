using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VsanComplianceDetail : DynamicData {
    
    private string objectUUIDField;
    
    private string complianceStatusField;
    
    private int objectHealthField;
    
    private VsanPolicyStatus[] violatedPoliciesField;
    
    [XmlElementAttribute(Order=0)]
    public string objectUUID {
        get {
            return this.objectUUIDField;
        }
        set {
            this.objectUUIDField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string complianceStatus {
        get {
            return this.complianceStatusField;
        }
        set {
            this.complianceStatusField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public int objectHealth {
        get {
            return this.objectHealthField;
        }
        set {
            this.objectHealthField = value;
        }
    }
    
    [XmlElementAttribute("violatedPolicies", Order=3)]
    public VsanPolicyStatus[] violatedPolicies {
        get {
            return this.violatedPoliciesField;
        }
        set {
            this.violatedPoliciesField = value;
        }
    }
}
