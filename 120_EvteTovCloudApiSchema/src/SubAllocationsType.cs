namespace EvteTo.vCloud.Api.Schema {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SubAllocationsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 A list of IP addresses that are sub allocated to edge gateways.")]
    public class SubAllocationsType : ResourceType {
        
        private System.Collections.ObjectModel.Collection<SubAllocationType> subAllocationField;

        public SubAllocationsType() {
            this.subAllocationField = new System.Collections.ObjectModel.Collection<SubAllocationType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("SubAllocation")]
        [System.ComponentModel.DescriptionAttribute("5.1 IP Range sub allocated to a edge gateway. false")]
        public System.Collections.ObjectModel.Collection<SubAllocationType> SubAllocation {
            get {
                return this.subAllocationField;
            }
            set {
                this.subAllocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubAllocationSpecified {
            get {
                return ((this.SubAllocation != null) 
                            && (0 != this.SubAllocation.Count));
            }
        }
    }
}
