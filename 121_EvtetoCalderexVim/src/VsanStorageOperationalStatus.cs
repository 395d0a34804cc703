using System;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanStorageOperationalStatus : DynamicData {
        
        private bool healthyField;
        
        private bool healthyFieldSpecified;
        
        private System.DateTime operationETAField;
        
        private bool operationETAFieldSpecified;
        
        private long operationProgressField;
        
        private bool operationProgressFieldSpecified;
        
        private bool transitionalField;
        
        private bool transitionalFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool healthy {
            get {
                return this.healthyField;
            }
            set {
                this.healthyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool healthySpecified {
            get {
                return this.healthyFieldSpecified;
            }
            set {
                this.healthyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime operationETA {
            get {
                return this.operationETAField;
            }
            set {
                this.operationETAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operationETASpecified {
            get {
                return this.operationETAFieldSpecified;
            }
            set {
                this.operationETAFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long operationProgress {
            get {
                return this.operationProgressField;
            }
            set {
                this.operationProgressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operationProgressSpecified {
            get {
                return this.operationProgressFieldSpecified;
            }
            set {
                this.operationProgressFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool transitional {
            get {
                return this.transitionalField;
            }
            set {
                this.transitionalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transitionalSpecified {
            get {
                return this.transitionalFieldSpecified;
            }
            set {
                this.transitionalFieldSpecified = value;
            }
        }
    }
}
