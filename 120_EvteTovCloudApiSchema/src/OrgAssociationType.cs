namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    
    
    /// <remarks>
    ///MULTI_SITE
    ///
    ///A reference to another organization
    ///MULTI_SITE</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("MULTI_SITE A reference to another organization MULTI_SITE")]
    [System.Xml.Serialization.XmlTypeAttribute("OrgAssociationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgAssociationMember", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OrgAssociationType : ResourceType
    {
        
        /// <remarks>
        ///MULTI_SITE
        ///
        ///create
        ///
        ///true
        ///
        ///
        ///The URN of the site that this organization occupies.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("SiteId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE The URN of the site that this organization occupies. create true")]
        public string SiteId {
            get;
            set;
        }
        
        /// <remarks>
        ///MULTI_SITE
        ///
        ///create
        ///
        ///true
        ///
        ///
        ///The URN of the organization with which to associate.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("OrgId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE The URN of the organization with which to associate. create true")]
        public string OrgId {
            get;
            set;
        }
        
        /// <remarks>
        ///MULTI_SITE
        ///
        ///none
        ///
        ///The name of the site that the organization occupies.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("SiteName")]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE The name of the site that the organization occupies. none false")]
        public string SiteName {
            get;
            set;
        }
        
        /// <remarks>
        ///MULTI_SITE
        ///
        ///create
        ///
        ///true
        ///
        ///
        ///The name of the organization with which to associate.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("OrgName")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE The name of the organization with which to associate. create true")]
        public string OrgName {
            get;
            set;
        }
        
        /// <remarks>
        ///MULTI_SITE
        ///
        ///create
        ///
        ///true
        ///
        ///
        ///PEM-encoded public key for this organization.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("OrgPublicKey")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE PEM-encoded public key for this organization. create true")]
        public string OrgPublicKey {
            get;
            set;
        }
        
        /// <remarks>
        ///MULTI_SITE
        ///
        ///none
        ///
        ///Current status of this association.
        ///One of:<br></br>
        ///<b>ACTIVE</b>
        ///(The association has been established by both members, and communication with the remote party succeeded.)<br></br>
        ///<b>ASYMMETRIC</b>
        ///(The association has been established at the local
        ///                  site, but the remote party has not yet reciprocated.)<br></br>
        ///<b>UNREACHABLE</b>
        ///(The association has been established by both members,
        ///                  but the remote member is currently unreachable.)</remarks>
        [System.Xml.Serialization.XmlElementAttribute("Status")]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE Current status of this association. One of:&lt;br&gt; &lt;b&gt;ACTIVE&lt;/b" +
            "&gt; (The association has been established by both members, and communication with " +
            "the remote party succeeded.)&lt;br&gt; &lt;b&gt;ASYMMETRIC&lt;/b&gt; (The association has been " +
            "established at the local site, but the remote party has not" +
            " yet reciprocated.)&lt;br&gt; &lt;b&gt;UNREACHABLE&lt;/b&gt; (The association has been establi" +
            "shed by both members, but the remote member is currently u" +
            "nreachable.) none false")]
        public string Status {
            get;
            set;
        }
    }
}
