using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VdcTemplate", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("5.7 A reference to a VDC template. 5.7")]
    public partial class VdcTemplateType : EntityType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VdcTemplateSpecification")]
        [System.ComponentModel.Description("none A reference to the specification for a V" +
                "DC template object. true")]
        [Required(AllowEmptyStrings=true)]
        public VdcTemplateSpecificationType VdcTemplateSpecification {
            get;
            set;
        }
    }
}
