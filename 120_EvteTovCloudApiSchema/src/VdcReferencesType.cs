using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VdcReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("1.0 39.0 List of organization vDCs backed by this Provider vDC.")]
    public partial class VdcReferencesType : ResourceType {
        
        private System.Collections.ObjectModel.Collection<ReferenceType> _vdcReference;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VdcReference")]
        [System.ComponentModel.Description("none A reference to an organization vDC. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> VdcReference {
            get {
                return this._vdcReference;
            }
            set {
                this._vdcReference = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VdcReferenceSpecified {
            get {
                return ((this.VdcReference != null) 
                            && (this.VdcReference.Count != 0));
            }
        }

        public VdcReferencesType() {
            this._vdcReference = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
    }
}
