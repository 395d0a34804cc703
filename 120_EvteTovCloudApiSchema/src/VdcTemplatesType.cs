using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VdcTemplates", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("5.7 Container for VdcTemplateType 5.7")]
    public partial class VdcTemplatesType : ResourceType {
        
        private System.Collections.ObjectModel.Collection<VdcTemplateType> _vdcTemplate;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VdcTemplate")]
        [System.ComponentModel.Description("none A reference to a VDC template object. false")]
        public System.Collections.ObjectModel.Collection<VdcTemplateType> VdcTemplate {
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

        public VdcTemplatesType() {
            this._vdcTemplate = new System.Collections.ObjectModel.Collection<VdcTemplateType>();
        }
    }
}
