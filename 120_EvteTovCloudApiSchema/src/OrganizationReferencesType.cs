namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Collections.ObjectModel;
    using System;
    
    
    /// <remarks>
    ///0.9
    ///36.0
    ///
    ///Represents the admin view of this cloud.</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("0.9 36.0 Represents the admin view of this cloud.")]
    [System.Xml.Serialization.XmlTypeAttribute("OrganizationReferencesType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OrganizationReferencesType : VCloudExtensibleType
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<OrganizationReferenceType> _organizationReference;
        
        /// <remarks>
        ///none
        ///
        ///A reference to an AdminOrgType object.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationReference")]
        [System.ComponentModel.DescriptionAttribute("none A reference to an AdminOrgType object. false")]
        public Collection<OrganizationReferenceType> OrganizationReference {
            get {
                return this._organizationReference;
            }
            set {
                this._organizationReference = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrganizationReferenceSpecified {
            get {
                return ((this.OrganizationReference != null) 
                            && (0 != this.OrganizationReference.Count));
            }
        }
        
        public OrganizationReferencesType()
        {
            this._organizationReference = new Collection<OrganizationReferenceType>();
        }
    }
    
    /// <remarks>
    ///0.9
    ///
    ///Represents a reference to an organization.</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents a reference to an organization.")]
    [System.Xml.Serialization.XmlTypeAttribute("OrganizationReferenceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OrganizationReferenceType : ReferenceType
    {
    }
}
