namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultAdminTaskRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="AdminTaskRecord")]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single adminTask query result in records format. 1.5 always A " +
        "single adminTask query result in records format.")]
    public class QueryResultAdminTaskRecordType : QueryResultRecordType {
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Organization reference or id")]
        public string org {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("orgName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Organization name")]
        public string orgName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this task.")]
        public string name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("operationFull")]
        [System.ComponentModel.DescriptionAttribute("30.0 none The full human readable name of this task.")]
        public string operationFull {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("startDate", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Start date")]
        public System.DateTime startDate {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("endDate", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("1.5 none End date")]
        public System.DateTime endDate {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Status")]
        public string status {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("progress")]
        [System.ComponentModel.DescriptionAttribute("9.0 none Progress of the task, expressed as a percentage.")]
        public int progress {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("owner")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Owner reference or id")]
        public string owner {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ownerName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Owner name")]
        public string ownerName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("object")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Object")]
        public string _object {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("objectType")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Object type")]
        public string objectType {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("objectName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Object name")]
        public string objectName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("cellName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Cell name")]
        public string cellName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("serviceNamespace")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Service name space")]
        public string serviceNamespace {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("hasOwner")]
        [System.ComponentModel.DescriptionAttribute("5.1 none True if this task has an owner.")]
        public bool hasOwner {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasOwnerSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("currentStepName")]
        [System.ComponentModel.DescriptionAttribute("ALPHA none name of the current step")]
        public string currentStepName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("currentStepProgress")]
        [System.ComponentModel.DescriptionAttribute("ALPHA none progress of the current step")]
        public int currentStepProgress {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentStepProgressSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("currentStepStartDate", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("ALPHA none start time of the current step")]
        public System.DateTime currentStepStartDate {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentStepStartDateSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("currentStepEndDate", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("ALPHA none stop time of the current step")]
        public System.DateTime currentStepEndDate {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentStepEndDateSpecified {
            get;
            set;
        }
    }

}
