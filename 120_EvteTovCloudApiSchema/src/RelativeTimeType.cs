namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute("RelativeTimeType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.6 Specifies an earlier time relative to the current time")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Serializable()]
    public class RelativeTimeType : TimeType {
        
        private short intervalField;
        
        private TimeUnitType unitField;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("interval")]
        [System.ComponentModel.Description("5.6 true numeric portion of time specification")]
        public short interval {
            get {
                return this.intervalField;
            }
            set {
                this.intervalField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("unit")]
        [System.ComponentModel.Description("5.6 true time unit enumeration value")]
        public TimeUnitType unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
    }
}
