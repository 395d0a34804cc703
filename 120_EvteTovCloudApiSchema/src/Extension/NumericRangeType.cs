namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NumericRangeType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("0.9 Range of integers.")]
    public class NumericRangeType {
        
        private int startField;
        
        private int endField;
        
    	[Description("always Start integer number of the range. true")]
    	[RequiredAttribute(AllowEmptyStrings=true)]
    	[System.Xml.Serialization.XmlElementAttribute("Start")]
        public int Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
    	[Description("always End integer number of the range. true")]
    	[RequiredAttribute(AllowEmptyStrings=true)]
    	[System.Xml.Serialization.XmlElementAttribute("End")]
        public int End {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
    }
}
