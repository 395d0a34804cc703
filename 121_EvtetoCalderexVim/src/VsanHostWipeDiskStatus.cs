using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:vsan")]
public class VsanHostWipeDiskStatus : DynamicData {
    
    private string diskField;
    
    private string eligibleField;
    
    private LocalizableMessage[] ineligibleReasonField;
    
    private string wipeStateField;
    
    private int percentageCompletedField;
    
    private bool percentageCompletedFieldSpecified;
    
    private long estimatedTimeField;
    
    private bool estimatedTimeFieldSpecified;
    
    private System.DateTime wipeStartTimeField;
    
    private bool wipeStartTimeFieldSpecified;
    
    private System.DateTime wipeCompleteTimeField;
    
    private bool wipeCompleteTimeFieldSpecified;
    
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
    public string eligible {
        get {
            return this.eligibleField;
        }
        set {
            this.eligibleField = value;
        }
    }
    
    [XmlElementAttribute("ineligibleReason", Order=2)]
    public LocalizableMessage[] ineligibleReason {
        get {
            return this.ineligibleReasonField;
        }
        set {
            this.ineligibleReasonField = value;
        }
    }
    
    [XmlElementAttribute(Order=3)]
    public string wipeState {
        get {
            return this.wipeStateField;
        }
        set {
            this.wipeStateField = value;
        }
    }
    
    [XmlElementAttribute(Order=4)]
    public int percentageCompleted {
        get {
            return this.percentageCompletedField;
        }
        set {
            this.percentageCompletedField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool percentageCompletedSpecified {
        get {
            return this.percentageCompletedFieldSpecified;
        }
        set {
            this.percentageCompletedFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(Order=5)]
    public long estimatedTime {
        get {
            return this.estimatedTimeField;
        }
        set {
            this.estimatedTimeField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool estimatedTimeSpecified {
        get {
            return this.estimatedTimeFieldSpecified;
        }
        set {
            this.estimatedTimeFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(Order=6)]
    public System.DateTime wipeStartTime {
        get {
            return this.wipeStartTimeField;
        }
        set {
            this.wipeStartTimeField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool wipeStartTimeSpecified {
        get {
            return this.wipeStartTimeFieldSpecified;
        }
        set {
            this.wipeStartTimeFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(Order=7)]
    public System.DateTime wipeCompleteTime {
        get {
            return this.wipeCompleteTimeField;
        }
        set {
            this.wipeCompleteTimeField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool wipeCompleteTimeSpecified {
        get {
            return this.wipeCompleteTimeFieldSpecified;
        }
        set {
            this.wipeCompleteTimeFieldSpecified = value;
        }
    }
}
