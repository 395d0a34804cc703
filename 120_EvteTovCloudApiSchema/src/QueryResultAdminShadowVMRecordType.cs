namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultAdminShadowVMRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="AdminShadowVMRecord")]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single adminShadowVM query result in records format. 1.5 always A " +
        "single adminShadowVM query result in records format.")]
    public class QueryResultAdminShadowVMRecordType : QueryResultRecordType {
        [System.Xml.Serialization.XmlAttributeAttribute("isPublished")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is in a published catalog")]
        public bool isPublished {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPublishedSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Entity name")]
        public string name {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("primaryVmName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Primary VM name")]
        public string primaryVmName {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("shadowVApp")]
        [System.ComponentModel.DescriptionAttribute("1.5 30.0 none Shadow vApp reference or id")]
        public string shadowVApp {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("primaryVAppTemplate")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Primary vApp template reference or id")]
        public string primaryVAppTemplate {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("primaryVAppName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Primary vApp name")]
        public string primaryVAppName {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("datastoreName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Datastore name")]
        public string datastoreName {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("vcName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Vitual center name")]
        public string vcName {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("isDeleted")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is deleted")]
        public bool isDeleted {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeletedSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Status")]
        public string status {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("isBusy")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is busy")]
        public bool isBusy {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("primaryVMOwner")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Primary VM owner reference or id")]
        public string primaryVMOwner {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("primaryVM")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Primary VM refernce or id")]
        public string primaryVM {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("primaryVMCatalog")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Primary VM catalog reference or id")]
        public string primaryVMCatalog {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Organization reference or id")]
        public string org {
            get;
            set;
        }
    }
}
