namespace MelneRio.NetSec.Wcf.Evteto
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.Xml;

    /// <summary>
    /// The endpoint behaviour that carries WS-Trust (SSO token) requests. It acts only while a
    /// token mode is set on it; the vim25 login of this part sets none, so its calls go out as
    /// they are (user name and password in the Login call, the session in the cookie).
    /// While a mode is set (by the scopes SetCredentialMode, SetSspiMode and SetTokenMode return),
    /// each request carries a WS-Security header with a timestamp and the mode's token: the user
    /// name and password, nothing more for a Negotiate exchange (its tokens go in the body), or a
    /// SAML assertion.
    /// </summary>
    public class WsTrustBehavior : IEndpointBehavior
    {
        private const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string WsuNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        private const string PasswordTextType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";

        private volatile Mode _mode;

        public IDisposable SetCredentialMode(string username, string password) => SetMode(new Mode { Username = username, Password = password });

        public IDisposable SetSspiMode() => SetMode(new Mode());

        public IDisposable SetTokenMode(XmlElement token) => SetMode(new Mode { Token = token });

        private IDisposable SetMode(Mode mode)
        {
            _mode = mode;
            return new Scope(this);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.ClientMessageInspectors.Add(new Inspector(this));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        private sealed class Mode
        {
            public string Username;
            public string Password;
            public XmlElement Token;
        }

        private sealed class Scope : IDisposable
        {
            private readonly WsTrustBehavior _owner;

            public Scope(WsTrustBehavior owner)
            {
                _owner = owner;
            }

            public void Dispose()
            {
                _owner._mode = null;
            }
        }

        private sealed class Inspector : IClientMessageInspector
        {
            private readonly WsTrustBehavior _owner;

            public Inspector(WsTrustBehavior owner)
            {
                _owner = owner;
            }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                Mode mode = _owner._mode;
                if (mode != null)
                {
                    request.Headers.Add(new SecurityHeader(mode));
                }
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
            }
        }

        private sealed class SecurityHeader : MessageHeader
        {
            private readonly Mode _mode;

            public SecurityHeader(Mode mode)
            {
                _mode = mode;
            }

            public override string Name => "Security";

            public override string Namespace => WsseNamespace;

            public override bool MustUnderstand => true;

            protected override void OnWriteStartHeader(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                writer.WriteStartElement("wsse", Name, Namespace);
                writer.WriteXmlnsAttribute("wsu", WsuNamespace);
                WriteHeaderAttributes(writer, messageVersion);
            }

            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                // A timestamp valid for ten minutes from now.
                DateTime created = DateTime.UtcNow;
                writer.WriteStartElement("wsu", "Timestamp", WsuNamespace);
                writer.WriteElementString("wsu", "Created", WsuNamespace, XmlConvert.ToString(created, "yyyy-MM-ddTHH:mm:ss.fffZ"));
                writer.WriteElementString("wsu", "Expires", WsuNamespace, XmlConvert.ToString(created.AddMinutes(10), "yyyy-MM-ddTHH:mm:ss.fffZ"));
                writer.WriteEndElement();

                if (_mode.Username != null)
                {
                    writer.WriteStartElement("wsse", "UsernameToken", WsseNamespace);
                    writer.WriteElementString("wsse", "Username", WsseNamespace, _mode.Username);
                    writer.WriteStartElement("wsse", "Password", WsseNamespace);
                    writer.WriteAttributeString("Type", PasswordTextType);
                    writer.WriteString(_mode.Password ?? string.Empty);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                else if (_mode.Token != null)
                {
                    _mode.Token.WriteTo(writer);
                }
            }
        }
    }
}
