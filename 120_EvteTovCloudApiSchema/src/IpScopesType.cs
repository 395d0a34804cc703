using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IpScopesType")]
    [Description("5.1 " +
        "Represents a list of IP scopes.")]
    public class IpScopesType : VCloudExtensibleType {
        [XmlIgnore()]
        private Collection<IpScopeType> _ipScope;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IpScope")]
        [Description("5.1 " +
            "always " +
            "IP scope. " +
            "true")]
        public Collection<IpScopeType> IpScope {
            get { return this._ipScope; }
            set { this._ipScope = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool IpScopeSpecified {
            get {
                return this.IpScope != null && this.IpScope.Count > 0;
            }
        }

        public IpScopesType() {
            this._ipScope = new Collection<IpScopeType>();
        }
    }
}
