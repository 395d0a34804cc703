namespace EvteTo.vCloud.Api.Schema
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents the answer to a question posted by a virtual machine that is WAITING_FOR" +
        "_INPUT (status=\"5\").")]
    public class VmQuestionAnswerChoiceType
    {

        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("none Choice ID of the answer. true")]
        public int Id
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Text")]
        [System.ComponentModel.DescriptionAttribute("none Answer text. false")]
        public string Text
        {
            get;
            set;
        }
    }
}
