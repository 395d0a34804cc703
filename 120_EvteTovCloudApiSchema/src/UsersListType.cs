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
    [DescriptionAttribute("0.9 Container for references to users.")]
    public class UsersListType : VCloudExtensibleType {
        
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> _userReference;
        
        [XmlElementAttribute("UserReference")]
        [DescriptionAttribute("none A reference to a user. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> UserReference {
            get {
                return this._userReference;
            }
            set {
                this._userReference = value;
            }
        }
                #region XmlSerializerHidden
        [XmlIgnoreAttribute()]
        public bool UserReferenceSpecified {
            get {
        return this.UserReference != null && this.UserReference.Count > 0;
            }
        }
        #endregion

        public UsersListType() {
            this._userReference = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
    }
}
