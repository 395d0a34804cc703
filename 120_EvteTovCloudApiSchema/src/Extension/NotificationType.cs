namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("NotificationType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("Notification", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [Description(
        "5.1 vCloud Director AMQP notification in XML format. This notification format has been deprecated in favor of a JSON format. It might be removed in a future release. 5.1 REMOVED_VERSION_15_51 vCloud Director AMQP notification in XML format. This notification format has been deprecated in favor of a JSON format. It might be removed in a future release.")]
    public class NotificationType : VCloudExtensibleType {
        public NotificationType() {
            this._link = new Collection<LinkType>();
            this._entityLink = new Collection<EntityLinkType>();
        }

        /// <remarks/>
        [XmlElement("Link")]
        [Description("false")]
        public Collection<LinkType> Link {
            get { return this._link; }
            set { this._link = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool LinkSpecified {
            get { return (Link != null) && (Link.Count != 0); }
        }

        /// <remarks/>
        [XmlElement("EntityLink")]
        [Description("none Contains a reference to the entity associated with the notification. false")]
        public Collection<EntityLinkType> EntityLink {
            get { return this._entityLink; }
            set { this._entityLink = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool EntityLinkSpecified {
            get { return (EntityLink != null) && (EntityLink.Count != 0); }
        }

        /// <remarks/>
        [XmlAttribute()]
        [Description("true The type of the notification. A string of the form com/evteto/vcloud/event/&lt;i&gt;object-type&lt;i&gt;/&lt;i&gt;event-type&lt;i&gt;.")]
        [Required(AllowEmptyStrings = true)]
        public string type { get; set; }

        /// <remarks/>
        [XmlAttribute()]
        [Description("true A unique identifier for the event.")]
        [Required(AllowEmptyStrings = true)]
        public string eventId { get; set; }

        /// <remarks/>
        [XmlElement("Timestamp", DataType = "dateTime")]
        [Description("true Timestamp applied when the notification was posted.")]
        [Required(AllowEmptyStrings = true)]
        public DateTime Timestamp { get; set; }

        /// <remarks/>
        [XmlElement("OperationSuccess")]
        [Description("true True if the notification refers to a successful operation.")]
        [Required(AllowEmptyStrings = true)]
        public bool OperationSuccess { get; set; }

        [XmlIgnore()]
        private Collection<LinkType> _link;

        [XmlIgnore()]
        private Collection<EntityLinkType> _entityLink;
    }
}
