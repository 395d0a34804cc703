/*
 * Validation details handed to observers: the certificate (nullable), the chain status flags, the
 * SSL policy errors and the built chain, all settable.
 */
using System.Collections.Generic;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Agent.Security.Certificates.Validation;

public interface INotifyData
{
    X509Certificate? Certificate { get; set; }
    IList<X509ChainStatusFlags> ChainFlags { get; set; }
    SslPolicyErrors SslPolicyErrors { get; set; }
    X509Chain Chain { get; set; }
}
