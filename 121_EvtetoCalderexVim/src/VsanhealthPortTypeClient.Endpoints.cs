namespace Evteto.Calderex.Vim {
    using System.ServiceModel;
    
    
    public partial class VsanhealthPortTypeClient {
        
        public enum EndpointConfiguration {
            
            VsanhealthPort,
        }
        
        /// <summary>
        /// Only VsanhealthPort is handled. Any other value, including one cast from an integer,
        /// reaches the throw below.
        /// </summary>
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.VsanhealthPort)) {
                BasicHttpBinding result = new BasicHttpBinding();
                // In buffered mode MaxBufferSize must equal MaxReceivedMessageSize. Both are
                // 2147483647 here, so changing only one makes building the channel fail.
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = ((long)(2147483647));
                result.AllowCookies = true;
                result.Security.Mode = BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.VsanhealthPort)) {
                // Transport security needs an https address.
                return new EndpointAddress("https://localhost/vsanHealth");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return GetBindingForEndpoint(EndpointConfiguration.VsanhealthPort);
        }
        
        private static EndpointAddress GetDefaultEndpointAddress() {
            return GetEndpointAddress(EndpointConfiguration.VsanhealthPort);
        }
    }
}
