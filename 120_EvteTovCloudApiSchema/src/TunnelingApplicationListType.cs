namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System;
    using System.ComponentModel.DataAnnotations;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("5.6 A list of registered tunneling applications.")]
    [XmlRootAttribute("TunnelingApplicationList", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class TunnelingApplicationListType : ContainerType {
        
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TunnelingApplicationType> _tunnelingApplication;
        
        [XmlElementAttribute("TunnelingApplication")]
        [DescriptionAttribute("5.6 none Tunneling application false")]
        public System.Collections.ObjectModel.Collection<TunnelingApplicationType> TunnelingApplication {
            get {
                return this._tunnelingApplication;
            }
            set {
                this._tunnelingApplication = value;
            }
        }
                #region XmlSerializerHidden
        [XmlIgnoreAttribute()]
        public bool TunnelingApplicationSpecified {
            get {
        return TunnelingApplication != null && TunnelingApplication.Count > 0;
            }
        }
        #endregion

        public TunnelingApplicationListType() {
            this._tunnelingApplication = new System.Collections.ObjectModel.Collection<TunnelingApplicationType>();
        }
    }
}
