namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("NotificationsSettingsType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("NotificationsSettings", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("Represents the settings related to Notifications. 1.5")]
    public class NotificationsSettingsType : ResourceType {
        /// <remarks/>
        [XmlElement("EnableNotifications")]
        [Description("always Boolean flag to turn on/off notification messages. true")]
        [Required(AllowEmptyStrings = true)]
        public bool EnableNotifications { get; set; }
    }
}
