using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 5.1 39.0 Represents an extension service.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("5.1 39.0 Represents an extension service.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "AdminServiceType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "Service")]
    public class AdminServiceType : EntityType {
        /// <summary>
        /// create  Extension service namespace. 
        ///     Must be unique among all registered services. 
        ///     true
        /// </summary>
        [Description("create Extension service namespace. Must be unique among all registered services. true")]
        [XmlElement("Namespace")]
        public string Namespace { get; set; }
        
        /// <summary>
        /// always  True if this extension service is enabled. 
        ///     false
        /// </summary>
        [Description("always True if this extension service is enabled. false")]
        [XmlElement("Enabled")]
        public bool Enabled { get; set; }
        
        [XmlIgnore]
        public bool EnabledSpecified { get; set; }
        
        /// <summary>
        /// always  True if this service participates in the vCloud API REST authorization framework 
        ///     for extension services. 
        ///     false
        /// </summary>
        [Description("always True if this service participates in the vCloud API REST authorization framework for extension services. false")]
        [XmlElement("AuthorizationEnabled")]
        public bool AuthorizationEnabled { get; set; }
        
        [XmlIgnore]
        public bool AuthorizationEnabledSpecified { get; set; }
        
        /// <summary>
        /// always  AMQP routing key for this 
        ///     extension service. 
        ///     true
        /// </summary>
        [Description("always AMQP routing key for this extension service. true")]
        [XmlElement("RoutingKey")]
        public string RoutingKey { get; set; }
        
        /// <summary>
        /// always  Extension service priority. An integer between 0-100. 
        ///     A value of 50 denotes a neutral priority. 
        ///     false
        /// </summary>
        [Description("always Extension service priority. An integer between 0-100. A value of 50 denotes a neutral priority. false")]
        [XmlElement("Priority")]
        public int Priority { get; set; }
        
        [XmlIgnore]
        public bool PrioritySpecified { get; set; }
        
        /// <summary>
        /// always  AMQP exchange that messages for this 
        ///     extension service are published to. 
        ///     true
        /// </summary>
        [Description("always AMQP exchange that messages for this extension service are published to. true")]
        [XmlElement("Exchange")]
        public string Exchange { get; set; }
        
        /// <summary>
        /// always  Extension service vendor name. 
        ///     false
        /// </summary>
        [Description("always Extension service vendor name. false")]
        [XmlElement("Vendor")]
        public string Vendor { get; set; }
        
        /// <summary>
        /// always  Container for API filters defined 
        ///     by an extension service. 
        ///     false
        /// </summary>
        [Description("always Container for API filters defined by an extension service. false")]
        [XmlElement("ApiFilters")]
        public ApiFiltersType ApiFilters { get; set; }
        
        /// <summary>
        /// always  Container for values used to create 
        ///     links defined by an extension service. 
        ///     false
        /// </summary>
        [Description("always Container for values used to create links defined by an extension service. false")]
        [XmlElement("ServiceLinks")]
        public AdminServiceLinksType ServiceLinks { get; set; }
        
        /// <summary>
        /// always  Container for values used to 
        ///     specify an API defined by an 
        ///     extension service. 
        ///     false
        /// </summary>
        [Description("always Container for values used to specify an API defined by an extension service. false")]
        [XmlElement("ApiDefinitions")]
        public AdminApiDefinitionsType ApiDefinitions { get; set; }
        
        /// <summary>
        /// always  Container for values that define 
        ///     extension service resource classes. 
        ///     false
        /// </summary>
        [Description("always Container for values that define extension service resource classes. false")]
        [XmlElement("ResourceClasses")]
        public ResourceClassesType ResourceClasses { get; set; }
    }
}
