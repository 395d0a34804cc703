using System;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanProactiveRebalanceInfoEx : DynamicData {
        
        private bool runningField;
        
        private bool runningFieldSpecified;
        
        private System.DateTime startTsField;
        
        private bool startTsFieldSpecified;
        
        private System.DateTime stopTsField;
        
        private bool stopTsFieldSpecified;
        
        private float varianceThresholdField;
        
        private bool varianceThresholdFieldSpecified;
        
        private int timeThresholdField;
        
        private bool timeThresholdFieldSpecified;
        
        private int rateThresholdField;
        
        private bool rateThresholdFieldSpecified;
        
        private string hostnameField;
        
        private LocalizedMethodFault errorField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool running {
            get {
                return this.runningField;
            }
            set {
                this.runningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool runningSpecified {
            get {
                return this.runningFieldSpecified;
            }
            set {
                this.runningFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime startTs {
            get {
                return this.startTsField;
            }
            set {
                this.startTsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTsSpecified {
            get {
                return this.startTsFieldSpecified;
            }
            set {
                this.startTsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime stopTs {
            get {
                return this.stopTsField;
            }
            set {
                this.stopTsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stopTsSpecified {
            get {
                return this.stopTsFieldSpecified;
            }
            set {
                this.stopTsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public float varianceThreshold {
            get {
                return this.varianceThresholdField;
            }
            set {
                this.varianceThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool varianceThresholdSpecified {
            get {
                return this.varianceThresholdFieldSpecified;
            }
            set {
                this.varianceThresholdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int timeThreshold {
            get {
                return this.timeThresholdField;
            }
            set {
                this.timeThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeThresholdSpecified {
            get {
                return this.timeThresholdFieldSpecified;
            }
            set {
                this.timeThresholdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int rateThreshold {
            get {
                return this.rateThresholdField;
            }
            set {
                this.rateThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rateThresholdSpecified {
            get {
                return this.rateThresholdFieldSpecified;
            }
            set {
                this.rateThresholdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public LocalizedMethodFault error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
}
