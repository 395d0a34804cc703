using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VSANStretchedClusterHostVirtualApplianceStatus : DynamicData {
        
        private ManagedObjectReference vcClusterField;
        
        private bool isVirtualAppField;
        
        private bool isVirtualAppFieldSpecified;
        
        private ManagedObjectReference[] vcClustersField;
        
        private bool isVirtualAppValidField;
        
        private bool isVirtualAppValidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vcCluster {
            get {
                return this.vcClusterField;
            }
            set {
                this.vcClusterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool isVirtualApp {
            get {
                return this.isVirtualAppField;
            }
            set {
                this.isVirtualAppField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVirtualAppSpecified {
            get {
                return this.isVirtualAppFieldSpecified;
            }
            set {
                this.isVirtualAppFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vcClusters", Namespace="urn:vsan", Order=2)]
        public ManagedObjectReference[] vcClusters {
            get {
                return this.vcClustersField;
            }
            set {
                this.vcClustersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=3)]
        public bool isVirtualAppValid {
            get {
                return this.isVirtualAppValidField;
            }
            set {
                this.isVirtualAppValidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVirtualAppValidSpecified {
            get {
                return this.isVirtualAppValidFieldSpecified;
            }
            set {
                this.isVirtualAppValidFieldSpecified = value;
            }
        }
    }
}
