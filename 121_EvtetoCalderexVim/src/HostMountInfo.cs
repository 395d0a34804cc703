using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vim25")]
public class HostMountInfo : DynamicData {
    
    private string pathField;
    
    private string accessModeField;
    
    private bool mountedField;
    
    private bool mountedFieldSpecified;
    
    private bool accessibleField;
    
    private bool accessibleFieldSpecified;
    
    private string inaccessibleReasonField;
    
    private string vmknicNameField;
    
    private bool vmknicActiveField;
    
    private bool vmknicActiveFieldSpecified;
    
    private string mountFailedReasonField;
    
    private int numTcpConnectionsField;
    
    private bool numTcpConnectionsFieldSpecified;
    
    [XmlElementAttribute(Order=0)]
    public string path {
        get {
            return this.pathField;
        }
        set {
            this.pathField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string accessMode {
        get {
            return this.accessModeField;
        }
        set {
            this.accessModeField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public bool mounted {
        get {
            return this.mountedField;
        }
        set {
            this.mountedField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool mountedSpecified {
        get {
            return this.mountedFieldSpecified;
        }
        set {
            this.mountedFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(Order=3)]
    public bool accessible {
        get {
            return this.accessibleField;
        }
        set {
            this.accessibleField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool accessibleSpecified {
        get {
            return this.accessibleFieldSpecified;
        }
        set {
            this.accessibleFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(Order=4)]
    public string inaccessibleReason {
        get {
            return this.inaccessibleReasonField;
        }
        set {
            this.inaccessibleReasonField = value;
        }
    }
    
    [XmlElementAttribute(Order=5)]
    public string vmknicName {
        get {
            return this.vmknicNameField;
        }
        set {
            this.vmknicNameField = value;
        }
    }
    
    [XmlElementAttribute(Order=6)]
    public bool vmknicActive {
        get {
            return this.vmknicActiveField;
        }
        set {
            this.vmknicActiveField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool vmknicActiveSpecified {
        get {
            return this.vmknicActiveFieldSpecified;
        }
        set {
            this.vmknicActiveFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(Order=7)]
    public string mountFailedReason {
        get {
            return this.mountFailedReasonField;
        }
        set {
            this.mountFailedReasonField = value;
        }
    }
    
    [XmlElementAttribute(Order=8)]
    public int numTcpConnections {
        get {
            return this.numTcpConnectionsField;
        }
        set {
            this.numTcpConnectionsField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool numTcpConnectionsSpecified {
        get {
            return this.numTcpConnectionsFieldSpecified;
        }
        set {
            this.numTcpConnectionsFieldSpecified = value;
        }
    }
}
