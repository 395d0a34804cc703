/*
 * Mutable holder for a certificate, its chain, the TLS policy errors and a list of chain status
 * flags, exposed through INotifyData.
 */
using System.Collections.Generic;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Security.Certificates.Validation;

public class NotifyData : INotifyData
{
    public X509Certificate Certificate { get; set; }

    public IList<X509ChainStatusFlags> ChainFlags { get; set; }

    public SslPolicyErrors SslPolicyErrors { get; set; }

    public X509Chain Chain { get; set; }
}
