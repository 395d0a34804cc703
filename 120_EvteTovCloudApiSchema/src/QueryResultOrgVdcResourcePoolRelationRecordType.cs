namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;

    /// <summary>
    ///1.5 Type for a single orgVdcResourcePoolRelation query result in records format. 1.5 always A single orgVdcResourcePoolRelation query result in records format.
    ///</summary>
    [System.ComponentModel.Description("1.5 Type for a single orgVdcResourcePoolRelation query result in records format. 1.5 always A single orgVdcResourcePoolRelation query result in records format.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("OrgVdcResourcePoolRelationRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultOrgVdcResourcePoolRelationRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultOrgVdcResourcePoolRelationRecordType : QueryResultRecordType {
        /// <summary>
        ///1.5 none VDC reference or id
        ///</summary>
        [System.ComponentModel.Description("1.5 none VDC reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("vdc")]
        public string vdc {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Virtual center reference or id
        ///</summary>
        [System.ComponentModel.Description("1.5 none Virtual center reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("vc")]
        public string vc {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Resource pool managed object reference
        ///</summary>
        [System.ComponentModel.Description("1.5 none Resource pool managed object reference")]
        [System.Xml.Serialization.XmlAttributeAttribute("resourcePoolMoref")]
        public string resourcePoolMoref {
            get;
            set;
        }

        /// <summary>
        ///32.0 none Virtual center name
        ///</summary>
        [System.ComponentModel.Description("32.0 none Virtual center name")]
        [System.Xml.Serialization.XmlAttributeAttribute("vcName")]
        public string vcName {
            get;
            set;
        }

        /// <summary>
        ///32.0 none Resource pool name
        ///</summary>
        [System.ComponentModel.Description("32.0 none Resource pool name")]
        [System.Xml.Serialization.XmlAttributeAttribute("resourcePoolName")]
        public string resourcePoolName {
            get;
            set;
        }
    }
}
