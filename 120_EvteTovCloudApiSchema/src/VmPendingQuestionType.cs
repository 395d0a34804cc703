namespace EvteTo.vCloud.Api.Schema
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "VmPendingQuestion", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents a question posted by a virtual machine that is WAITING_FOR_INPUT (status" +
        "=\"5\").")]
    public class VmPendingQuestionType : ResourceType
    {
        private System.Collections.ObjectModel.Collection<VmQuestionAnswerChoiceType> _choices;

        public VmPendingQuestionType()
        {
            this._choices = new System.Collections.ObjectModel.Collection<VmQuestionAnswerChoiceType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Question")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("none Question text. true")]
        public string Question
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("QuestionId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always Question ID of this question. true")]
        public string QuestionId
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Choices")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always Choices of answers to the question. true")]
        public System.Collections.ObjectModel.Collection<VmQuestionAnswerChoiceType> Choices
        {
            get
            {
                return this._choices;
            }
            set
            {
                this._choices = value;
            }
        }
    }
}
