namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute("RelocateParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("RelocateParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("1.5 Parameters to be used for virtual machine relocation.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Serializable()]
    public class RelocateParamsType {
        
        private ReferenceType datastoreField;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Datastore")]
        [System.ComponentModel.Description("always Reference to destination datastore. true")]
        public ReferenceType Datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
    }
}
