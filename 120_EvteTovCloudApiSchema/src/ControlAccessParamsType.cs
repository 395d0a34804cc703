namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    
    
    /// <summary>0.9 Specifies access controls for a resource.</summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Serializable()]
    [Description("0.9 Specifies access controls for a resource.")]
    [XmlRoot("ControlAccessParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class ControlAccessParamsType : VCloudExtensibleType {
        
        /// <summary>
        ///                             always
        ///  If true, the resource is shared with everyone in the organization.  Defaults
        ///                             to false.
        ///                         
        /// </summary>
        /// <remarks>true</remarks>
        [XmlElement("IsSharedToEveryone")]
        [Required(AllowEmptyStrings=true)]
        [Description("always If true, the resource is shared with everyone in the organization. Defaults to false. true")]
        public bool IsSharedToEveryone {
            get;
            set;
        }
        
        /// <summary>
        ///                             always
        ///  If IsSharedToEveryone is true, this element must be present
        ///                             to specify the access level. for all members of the organization. One of:&lt;br&gt;
        ///  FullControl&lt;br&gt;
        ///  Change&lt;br&gt;
        ///  ReadOnly
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("EveryoneAccessLevel")]
        [Description("always If IsSharedToEveryone is true, this element must be present to specify the access level. for all members of the organization. One of:&lt;br&gt; FullControl&lt;br&gt; Change&lt;br&gt; ReadOnly false")]
        public string EveryoneAccessLevel {
            get;
            set;
        }
        
        /// <summary>
        ///                             always
        ///  The access settings to be applied if IsSharedToEveryone is false. Required
        ///                             on create and modify if IsSharedToEveryone is false.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("AccessSettings")]
        [Description("always The access settings to be applied if IsSharedToEveryone is false. Required on create and modify if IsSharedToEveryone is false. false")]
        public AccessSettingsType AccessSettings {
            get;
            set;
        }
    }
}
