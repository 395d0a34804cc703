namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using EvteTo.vCloud.Api.Schema;


    /// <summary>
    /// 1.5 33.0 Represents a vCloud Session.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SessionType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Session", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 33.0 Represents a vCloud Session.")]
    public class SessionType : ResourceType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AuthorizedLocationType> _authorizedLocations;
        
        /// <summary>
        /// MULTI_SITE 
        /// none
        ///The locations, both local and remote, that can be accessed by this user in this session.
        ///false</summary>
        [System.Xml.Serialization.XmlArrayAttribute("AuthorizedLocations")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Location", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE none The locations, both local and remote, that can be accessed by th" +
            "is user in this session. false")]
        public System.Collections.ObjectModel.Collection<AuthorizedLocationType> AuthorizedLocations {
            get {
                return this._authorizedLocations;
            }
            set {
                this._authorizedLocations = value;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the AuthorizedLocations collection has items.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthorizedLocationsSpecified {
            get {
                if (AuthorizedLocations == null) {
                    return false;
                }
                return (0 != AuthorizedLocations.Count);
            }
        }
        
        public SessionType() {
            this._authorizedLocations = new System.Collections.ObjectModel.Collection<AuthorizedLocationType>();
        }
        
        /// <summary>
        /// none
        ///The name of the user that owns the session
        ///false</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("none The name of the user that owns the session false")]
        public string user {
            get;
            set;
        }
        
        /// <summary>
        /// none
        ///The name of the user\'s organization
        ///false</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("none The name of the user\'s organization false")]
        public string org {
            get;
            set;
        }
        
        /// <summary>
        /// none
        ///The URN of the user entity
        ///false</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("none The URN of the user entity false")]
        public string userId {
            get;
            set;
        }
        
        /// <summary>
        /// none
        ///Role assigned to this user during this session.
        ///false</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("none Role assigned to this user during this session. false")]
        public string roles {
            get;
            set;
        }
        
        /// <summary>
        /// none
        ///Location id of the logged in org 
        ///false</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("none Location id of the logged in org false")]
        public string locationId {
            get;
            set;
        }
    }
}
