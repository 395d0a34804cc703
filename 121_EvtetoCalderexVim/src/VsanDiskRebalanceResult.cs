namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanDiskRebalanceResult : DynamicData {
        
        private string statusField;
        
        private long bytesMovingField;
        
        private bool bytesMovingFieldSpecified;
        
        private long remainingBytesToMoveField;
        
        private bool remainingBytesToMoveFieldSpecified;
        
        private float diskUsageField;
        
        private bool diskUsageFieldSpecified;
        
        private float maxDiskUsageField;
        
        private bool maxDiskUsageFieldSpecified;
        
        private float minDiskUsageField;
        
        private bool minDiskUsageFieldSpecified;
        
        private float avgDiskUsageField;
        
        private bool avgDiskUsageFieldSpecified;
        
        private float diskCompUsageField;
        
        private bool diskCompUsageFieldSpecified;
        
        private float maxDiskCompUsageField;
        
        private bool maxDiskCompUsageFieldSpecified;
        
        private float minDiskCompUsageField;
        
        private bool minDiskCompUsageFieldSpecified;
        
        private float avgDiskCompUsageField;
        
        private bool avgDiskCompUsageFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long bytesMoving {
            get {
                return this.bytesMovingField;
            }
            set {
                this.bytesMovingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bytesMovingSpecified {
            get {
                return this.bytesMovingFieldSpecified;
            }
            set {
                this.bytesMovingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long remainingBytesToMove {
            get {
                return this.remainingBytesToMoveField;
            }
            set {
                this.remainingBytesToMoveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remainingBytesToMoveSpecified {
            get {
                return this.remainingBytesToMoveFieldSpecified;
            }
            set {
                this.remainingBytesToMoveFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public float diskUsage {
            get {
                return this.diskUsageField;
            }
            set {
                this.diskUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskUsageSpecified {
            get {
                return this.diskUsageFieldSpecified;
            }
            set {
                this.diskUsageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public float maxDiskUsage {
            get {
                return this.maxDiskUsageField;
            }
            set {
                this.maxDiskUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxDiskUsageSpecified {
            get {
                return this.maxDiskUsageFieldSpecified;
            }
            set {
                this.maxDiskUsageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public float minDiskUsage {
            get {
                return this.minDiskUsageField;
            }
            set {
                this.minDiskUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minDiskUsageSpecified {
            get {
                return this.minDiskUsageFieldSpecified;
            }
            set {
                this.minDiskUsageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public float avgDiskUsage {
            get {
                return this.avgDiskUsageField;
            }
            set {
                this.avgDiskUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool avgDiskUsageSpecified {
            get {
                return this.avgDiskUsageFieldSpecified;
            }
            set {
                this.avgDiskUsageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public float diskCompUsage {
            get {
                return this.diskCompUsageField;
            }
            set {
                this.diskCompUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskCompUsageSpecified {
            get {
                return this.diskCompUsageFieldSpecified;
            }
            set {
                this.diskCompUsageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public float maxDiskCompUsage {
            get {
                return this.maxDiskCompUsageField;
            }
            set {
                this.maxDiskCompUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxDiskCompUsageSpecified {
            get {
                return this.maxDiskCompUsageFieldSpecified;
            }
            set {
                this.maxDiskCompUsageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public float minDiskCompUsage {
            get {
                return this.minDiskCompUsageField;
            }
            set {
                this.minDiskCompUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minDiskCompUsageSpecified {
            get {
                return this.minDiskCompUsageFieldSpecified;
            }
            set {
                this.minDiskCompUsageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public float avgDiskCompUsage {
            get {
                return this.avgDiskCompUsageField;
            }
            set {
                this.avgDiskCompUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool avgDiskCompUsageSpecified {
            get {
                return this.avgDiskCompUsageFieldSpecified;
            }
            set {
                this.avgDiskCompUsageFieldSpecified = value;
            }
        }
    }
}
