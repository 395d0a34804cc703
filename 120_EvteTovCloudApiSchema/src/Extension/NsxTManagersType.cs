namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("NsxTManagersType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("NsxTManagers", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("NSX_T_SUPPORT Represents parameters to register an NSX-T Manager.")]
    public class NsxTManagersType : ResourceType {
        public NsxTManagersType() {
            this._nsxTManager = new Collection<NsxTManagerType>();
        }

        /// <remarks/>
        [XmlElement("NsxTManager")]
        [Description("always NSX-T manager administrator credentials. Required for register, modify. true")]
        public Collection<NsxTManagerType> NsxTManager {
            get { return this._nsxTManager; }
            set { this._nsxTManager = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool NsxTManagerSpecified => (NsxTManager != null) && (NsxTManager.Count != 0);

        [XmlIgnore()]
        private Collection<NsxTManagerType> _nsxTManager;
    }
}
