using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VdcComputePolicyReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("TENANT_VM_GROUP References to an organization vDC compute policies.")]
    public partial class VdcComputePolicyReferencesType : ResourceType {
        
        private System.Collections.ObjectModel.Collection<ReferenceType> _vdcComputePolicyReference;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VdcComputePolicyReference")]
        [System.ComponentModel.Description("none Reference to an organization vDC compute policy. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> VdcComputePolicyReference {
            get {
                return this._vdcComputePolicyReference;
            }
            set {
                this._vdcComputePolicyReference = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VdcComputePolicyReferenceSpecified {
            get {
                return ((this.VdcComputePolicyReference != null) 
                            && (this.VdcComputePolicyReference.Count != 0));
            }
        }

        public VdcComputePolicyReferencesType() {
            this._vdcComputePolicyReference = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
    }
}
