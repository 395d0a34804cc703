using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VdcStorageProfiles", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("5.1 Container for references to storage profiles associated with a vDC.")]
    public partial class VdcStorageProfilesType : VCloudExtensibleType {
        
        private System.Collections.ObjectModel.Collection<ReferenceType> _vdcStorageProfile;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VdcStorageProfile")]
        [System.ComponentModel.Description("always A reference to a vDC storage profile. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> VdcStorageProfile {
            get {
                return this._vdcStorageProfile;
            }
            set {
                this._vdcStorageProfile = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VdcStorageProfileSpecified {
            get {
                return ((this.VdcStorageProfile != null) 
                            && (this.VdcStorageProfile.Count != 0));
            }
        }

        public VdcStorageProfilesType() {
            this._vdcStorageProfile = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
    }
}
