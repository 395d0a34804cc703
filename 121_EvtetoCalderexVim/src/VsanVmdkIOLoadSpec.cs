namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VsanVmdkIOLoadSpec : DynamicData {
        
        private int readPctField;
        
        private int oioField;
        
        private int iosizeBField;
        
        private long dataSizeMbField;
        
        private bool randomField;
        
        private long startOffsetBField;
        
        private bool startOffsetBFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int readPct {
            get {
                return this.readPctField;
            }
            set {
                this.readPctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int oio {
            get {
                return this.oioField;
            }
            set {
                this.oioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int iosizeB {
            get {
                return this.iosizeBField;
            }
            set {
                this.iosizeBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long dataSizeMb {
            get {
                return this.dataSizeMbField;
            }
            set {
                this.dataSizeMbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool random {
            get {
                return this.randomField;
            }
            set {
                this.randomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long startOffsetB {
            get {
                return this.startOffsetBField;
            }
            set {
                this.startOffsetBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startOffsetBSpecified {
            get {
                return this.startOffsetBFieldSpecified;
            }
            set {
                this.startOffsetBFieldSpecified = value;
            }
        }
    }
}
