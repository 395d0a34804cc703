namespace evteto.lookupservice {
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Serialization;
    
    
    /// The lookup service (urn:lookup, /lookupservice/sdk) in the svcutil XmlSerializer form of the
    /// vim25 binding: the two calls the suite makes (RetrieveServiceContent, List on the service
    /// registration) and the members of their data objects up to the last one it reads.
    [ServiceContract(Namespace="urn:lookup", ConfigurationName="evteto.lookupservice.LsPortType")]
    [XmlSerializerFormat(SupportFaults=true)]
    public interface LsPortType {
        
        [OperationContract(Action="urn:lookup/2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        LookupServiceContent RetrieveServiceContent(ManagedObjectReference _this);
        
        [OperationContract(Action="urn:lookup/2.0", ReplyAction="*")]
        ListResponse List(ListRequest request);
    }
    
    public partial class LsPortTypeClient : ClientBase<LsPortType>, LsPortType {
        
        public LsPortTypeClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }
        
        public LookupServiceContent RetrieveServiceContent(ManagedObjectReference _this) {
            return base.Channel.RetrieveServiceContent(_this);
        }
        
        public ListResponse List(ListRequest request) {
            return base.Channel.List(request);
        }
    }
    
    [MessageContract(WrapperName="List", WrapperNamespace="urn:lookup", IsWrapped=true)]
    public partial class ListRequest {
        
        [MessageBodyMember(Namespace="urn:lookup", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:lookup", Order=1)]
        public LookupServiceRegistrationFilter filterCriteria;
        
        public ListRequest() {
        }
        
        public ListRequest(ManagedObjectReference _this, LookupServiceRegistrationFilter filterCriteria) {
            this._this = _this;
            this.filterCriteria = filterCriteria;
        }
    }
    
    [MessageContract(WrapperName="ListResponse", WrapperNamespace="urn:lookup", IsWrapped=true)]
    public partial class ListResponse {
        
        [MessageBodyMember(Namespace="urn:lookup", Order=0)]
        [XmlElement("returnval")]
        public LookupServiceRegistrationInfo[] returnval;
    }
    
    [XmlType(Namespace="urn:lookup")]
    public partial class ManagedObjectReference {
        
        [XmlAttribute]
        public string type { get; set; }
        
        [XmlText]
        public string Value { get; set; }
    }
    
    [XmlType(Namespace="urn:lookup")]
    public partial class LookupServiceContent {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference lookupService { get; set; }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference serviceRegistration { get; set; }
    }
    
    [XmlType(Namespace="urn:lookup")]
    public partial class LookupServiceRegistrationFilter {
        
        [XmlElement(Order=0)]
        public string siteId { get; set; }
        
        [XmlElement(Order=1)]
        public string nodeId { get; set; }
        
        [XmlElement(Order=2)]
        public LookupServiceRegistrationServiceType serviceType { get; set; }
        
        [XmlElement(Order=3)]
        public LookupServiceRegistrationEndpointType endpointType { get; set; }
    }
    
    [XmlType(Namespace="urn:lookup")]
    public partial class LookupServiceRegistrationServiceType {
        
        [XmlElement(Order=0)]
        public string product { get; set; }
        
        [XmlElement(Order=1)]
        public string type { get; set; }
    }
    
    [XmlType(Namespace="urn:lookup")]
    public partial class LookupServiceRegistrationEndpointType {
        
        [XmlElement(Order=0)]
        public string protocol { get; set; }
        
        [XmlElement(Order=1)]
        public string type { get; set; }
    }
    
    [XmlType(Namespace="urn:lookup")]
    public partial class LookupServiceRegistrationEndpoint {
        
        [XmlElement(Order=0)]
        public string url { get; set; }
    }
    
    /// The members of LookupServiceRegistrationMutableServiceInfo and
    /// LookupServiceRegistrationCommonServiceInfo come first, in their order, up to nodeId.
    [XmlType(Namespace="urn:lookup")]
    public partial class LookupServiceRegistrationInfo {
        
        [XmlElement(Order=0)]
        public string serviceVersion { get; set; }
        
        [XmlElement(Order=1)]
        public string vendorNameResourceKey { get; set; }
        
        [XmlElement(Order=2)]
        public string vendorNameDefault { get; set; }
        
        [XmlElement(Order=3)]
        public string vendorProductInfoResourceKey { get; set; }
        
        [XmlElement(Order=4)]
        public string vendorProductInfoDefault { get; set; }
        
        [XmlElement("serviceEndpoints", Order=5)]
        public LookupServiceRegistrationEndpoint[] serviceEndpoints { get; set; }
        
        [XmlElement("serviceAttributes", Order=6)]
        public LookupServiceRegistrationAttribute[] serviceAttributes { get; set; }
        
        [XmlElement(Order=7)]
        public string serviceNameResourceKey { get; set; }
        
        [XmlElement(Order=8)]
        public string serviceNameDefault { get; set; }
        
        [XmlElement(Order=9)]
        public string serviceDescriptionResourceKey { get; set; }
        
        [XmlElement(Order=10)]
        public string serviceDescriptionDefault { get; set; }
        
        [XmlElement(Order=11)]
        public string ownerId { get; set; }
        
        [XmlElement(Order=12)]
        public LookupServiceRegistrationServiceType serviceType { get; set; }
        
        [XmlElement(Order=13)]
        public string nodeId { get; set; }
    }
    
    [XmlType(Namespace="urn:lookup")]
    public partial class LookupServiceRegistrationAttribute {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string value { get; set; }
    }
}
