namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "VmQuestionAnswer", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents the answer to a question posted by a virtual machine that is WAITING_FOR" +
        "_INPUT (status=\"5\").")]
    public class VmQuestionAnswerType
    {

        [System.Xml.Serialization.XmlElementAttribute("ChoiceId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always Choice ID of this answer. true")]
        public int ChoiceId
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("QuestionId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always Question ID of the question. true")]
        public string QuestionId
        {
            get;
            set;
        }
    }
}
