using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("0.9 Represents a list of references to vDCs.")]
    public partial class VdcsType : VCloudExtensibleType {
        
        private System.Collections.ObjectModel.Collection<ReferenceType> _vdc;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Vdc")]
        [System.ComponentModel.Description("none Reference to a vDC. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> Vdc {
            get {
                return this._vdc;
            }
            set {
                this._vdc = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VdcSpecified {
            get {
                return ((this.Vdc != null) 
                            && (this.Vdc.Count != 0));
            }
        }

        public VdcsType() {
            this._vdc = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
    }
}
