// The WCF client of the vCenter security token service (WS-Trust 1.3 Issue and the Negotiate Challenge round), in the
// svcutil XmlSerializer form of the vim25 client (121), with the operations and members the SSO client (SsoClient)
// uses.
namespace Evteto.Calderex.Sso
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Serialization;

    internal static class WsTrustNamespaces
    {
        public const string Trust = "http://docs.oasis-open.org/ws-sx/ws-trust/200512";
        public const string Utility = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
    }

    [ServiceContract(Namespace = WsTrustNamespaces.Trust, ConfigurationName = "Evteto.Calderex.Sso.STSService_PortType")]
    public interface STSService_PortType
    {
        [OperationContract(Action = WsTrustNamespaces.Trust + "/RST/Issue", ReplyAction = WsTrustNamespaces.Trust + "/RSTRC/IssueFinal")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<IssueResponse> IssueAsync(IssueRequest request);

        [OperationContract(Action = WsTrustNamespaces.Trust + "/RSTR/Issue", ReplyAction = WsTrustNamespaces.Trust + "/RSTRC/IssueFinal")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<ChallengeResponse> ChallengeAsync(ChallengeRequest request);
    }

    [MessageContract(IsWrapped = false)]
    public partial class IssueRequest
    {
        [MessageBodyMember(Namespace = WsTrustNamespaces.Trust, Order = 0)]
        public RequestSecurityTokenType RequestSecurityToken;

        public IssueRequest()
        {
        }

        public IssueRequest(RequestSecurityTokenType RequestSecurityToken)
        {
            this.RequestSecurityToken = RequestSecurityToken;
        }
    }

    [MessageContract(IsWrapped = false)]
    public partial class IssueResponse
    {
        [MessageBodyMember(Namespace = WsTrustNamespaces.Trust, Order = 0)]
        public RequestSecurityTokenResponseCollectionType RequestSecurityTokenResponseCollection;
    }

    [MessageContract(IsWrapped = false)]
    public partial class ChallengeRequest
    {
        [MessageBodyMember(Namespace = WsTrustNamespaces.Trust, Order = 0)]
        public RequestSecurityTokenResponseType RequestSecurityTokenResponse;

        public ChallengeRequest()
        {
        }

        public ChallengeRequest(RequestSecurityTokenResponseType RequestSecurityTokenResponse)
        {
            this.RequestSecurityTokenResponse = RequestSecurityTokenResponse;
        }
    }

    [MessageContract(IsWrapped = false)]
    public partial class ChallengeResponse
    {
        [MessageBodyMember(Namespace = WsTrustNamespaces.Trust, Order = 0)]
        public RequestSecurityTokenResponseCollectionType RequestSecurityTokenResponseCollection;
    }

    [XmlType(Namespace = WsTrustNamespaces.Trust)]
    public partial class RequestSecurityTokenType
    {
        [XmlElement(Order = 0)]
        public string TokenType { get; set; }

        [XmlElement(Order = 1)]
        public string RequestType { get; set; }

        [XmlElement(Order = 2)]
        public LifetimeType Lifetime { get; set; }

        [XmlElement(Order = 3)]
        public RenewingType Renewing { get; set; }

        [XmlElement(Order = 4)]
        public string KeyType { get; set; }

        [XmlElement(Order = 5)]
        public string SignatureAlgorithm { get; set; }

        [XmlElement(Order = 6)]
        public BinaryExchangeType BinaryExchange { get; set; }

        [XmlAttribute]
        public string Context { get; set; }
    }

    [XmlType(Namespace = WsTrustNamespaces.Trust)]
    public partial class LifetimeType
    {
        [XmlElement(Namespace = WsTrustNamespaces.Utility, Order = 0)]
        public AttributedDateTime Created { get; set; }

        [XmlElement(Namespace = WsTrustNamespaces.Utility, Order = 1)]
        public AttributedDateTime Expires { get; set; }
    }

    [XmlType(Namespace = WsTrustNamespaces.Utility)]
    public partial class AttributedDateTime
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = WsTrustNamespaces.Trust)]
    public partial class RenewingType
    {
        [XmlAttribute]
        public bool Allow { get; set; }

        [XmlAttribute]
        public bool OK { get; set; }
    }

    [XmlType(Namespace = WsTrustNamespaces.Trust)]
    public partial class BinaryExchangeType
    {
        [XmlText]
        public string Value { get; set; }

        [XmlAttribute]
        public string ValueType { get; set; } = "http://schemas.xmlsoap.org/ws/2005/02/trust/spnego";

        [XmlAttribute]
        public string EncodingType { get; set; } = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";
    }

    [XmlType(Namespace = WsTrustNamespaces.Trust)]
    public partial class RequestSecurityTokenResponseCollectionType
    {
        [XmlElement(Order = 0)]
        public RequestSecurityTokenResponseType RequestSecurityTokenResponse { get; set; }
    }

    /// <summary>
    /// A token response: the requested token (a SAML assertion) when the exchange is done, else the server's next
    /// Negotiate token in BinaryExchange. The elements are read in any order.
    /// </summary>
    [XmlType(Namespace = WsTrustNamespaces.Trust)]
    public partial class RequestSecurityTokenResponseType
    {
        [XmlElement]
        public RequestedSecurityTokenType RequestedSecurityToken { get; set; }

        [XmlElement]
        public BinaryExchangeType BinaryExchange { get; set; }

        [XmlAttribute]
        public string Context { get; set; }

        /// <summary>
        /// The elements of the requested token (the assertion); empty while the exchange goes on.
        /// </summary>
        [XmlIgnore]
        public object[] Items => RequestedSecurityToken?.Any?.Cast<object>().ToArray() ?? Array.Empty<object>();
    }

    [XmlType(Namespace = WsTrustNamespaces.Trust)]
    public partial class RequestedSecurityTokenType
    {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    public partial class STSService_PortTypeClient : ClientBase<STSService_PortType>, STSService_PortType
    {
        public STSService_PortTypeClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        Task<IssueResponse> STSService_PortType.IssueAsync(IssueRequest request) => Channel.IssueAsync(request);

        public Task<IssueResponse> IssueAsync(RequestSecurityTokenType RequestSecurityToken) =>
            ((STSService_PortType)this).IssueAsync(new IssueRequest(RequestSecurityToken));

        Task<ChallengeResponse> STSService_PortType.ChallengeAsync(ChallengeRequest request) => Channel.ChallengeAsync(request);

        public Task<ChallengeResponse> ChallengeAsync(RequestSecurityTokenResponseType RequestSecurityTokenResponse) =>
            ((STSService_PortType)this).ChallengeAsync(new ChallengeRequest(RequestSecurityTokenResponse));

        public void Dispose() => ((IDisposable)this).Dispose();
    }
}
