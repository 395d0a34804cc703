namespace EvteTo.vCloud.Api.Schema
{
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlRoot("AuthorizedLocations", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [Description("MULTI_SITE Container for AuthorizedLocationType MULTI_SITE")]
    [XmlType(TypeName="AuthorizedLocationsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class AuthorizedLocationsType
    {

        [XmlIgnore]
        Collection<AuthorizedLocationType> _location;

        [Description("none Authorized location for the user in this session. false")]
        [XmlElement("Location")]
        public Collection<AuthorizedLocationType> Location
        {
            get
            {
                return _location ;
            }
            set
            {
                _location = value ;
            }
        }

        [XmlIgnore()]
        public bool LocationSpecified
        {
            get { return Location != null && Location.Count != 0; }
        }

        public AuthorizedLocationsType()
        {
            this._location = new Collection<AuthorizedLocationType>();
        }
    }
}
