using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VdcTemplateList", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("5.7 Represents a list of VDC templates. 5.7")]
    public partial class VdcTemplateListType : ResourceType {
        
        private System.Collections.ObjectModel.Collection<ReferenceType> _vdcTemplate;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VdcTemplate")]
        [System.ComponentModel.Description("none Reference to a VDC template. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> VdcTemplate {
            get {
                return this._vdcTemplate;
            }
            set {
                this._vdcTemplate = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VdcTemplateSpecified {
            get {
                return ((this.VdcTemplate != null) 
                            && (this.VdcTemplate.Count != 0));
            }
        }

        public VdcTemplateListType() {
            this._vdcTemplate = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
    }
}
