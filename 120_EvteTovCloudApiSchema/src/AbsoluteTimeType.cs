namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AbsoluteTimeType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.6 Specifies an absolute time in UTC")]
    public class AbsoluteTimeType : TimeType {
        
        private System.DateTime timeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute("time", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("5.6 true absolute UTC time value")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.DateTime time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
    }
}
